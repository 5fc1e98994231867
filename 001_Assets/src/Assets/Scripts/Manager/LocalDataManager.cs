/*
 * A string key-value store persisted to "data.txt" in a "LocalData" folder under
 * Application.persistentDataPath. The first DeleteKey, GetLocalData, HasKey or SetLocalData call
 * loads the file into a list. Save rewrites the whole file from that list. SetLocalData saves
 * immediately, but DeleteKey changes only memory until the next Save.
 */
namespace Assets.Scripts.Manager
{
    using Assets.Scripts.Utils;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using UnityEngine;
    using XLua;

    [LuaCallCSharp(GenFlag.No)]
    public class LocalDataManager : Singleton<LocalDataManager>
    {
        private string m_LocalDataPath;
        private List<LocalData> m_LocalDataList;

        public void DeleteKey(string key)
        {
            if (this.m_LocalDataList == null)
            {
                this.ReadData();
            }
            // Removes only the first entry with the key. Other duplicates read from the file stay
            // in the list.
            int count = this.m_LocalDataList.Count;
            LocalData item = null;
            for (int i = 0; i < count; i++)
            {
                item = this.m_LocalDataList[i];
                if (item.key == key)
                {
                    this.m_LocalDataList.RemoveAt(i);
                    break;
                }
            }
        }

        public string GetLocalData(string key)
        {
            string val = null;
            if (this.m_LocalDataList == null)
            {
                this.ReadData();
            }
            // There is no break, so the last matching entry wins. SetLocalData, by contrast,
            // updates the first match.
            foreach (LocalData data in this.m_LocalDataList)
            {
                if (data.key == key)
                {
                    val = data.val;
                }
            }
            return val;
        }

        public bool HasKey(string key)
        {
            string localData = this.GetLocalData(key);
            // A key stored with a null value reports false, the same as an absent key.
            return (localData != null);
        }

        private void PraseData(string val)
        {
            if (!string.IsNullOrEmpty(val))
            {
                int i;
                string[] entries = StringUtil.ParseStringToArr(val);
                int length = entries.Length;
                string[] parts;
                LocalData item = null;
                for (i = 0; i < length; i++)
                {
                    // Only the first two comma-separated parts are used. A value that itself
                    // contains a comma is cut at that comma, and an entry with no comma throws on
                    // parts[1].
                    parts = entries[i].Split(new char[]{','});
                    item = new LocalData();
                    item.key = parts[0];
                    item.val = parts[1];
                    this.m_LocalDataList.Add(item);
                }
            }
        }

        private void ReadData()
        {
            this.m_LocalDataList = new List<LocalData>();
            // The path is set only here, so Save can write only after a load has run. Its null
            // check on the list ensures that.
            this.m_LocalDataPath = Path.Combine(Application.persistentDataPath, "LocalData");
            if (!Directory.Exists(this.m_LocalDataPath))
            {
                // A freshly created folder has no file, so the list starts empty.
                Directory.CreateDirectory(this.m_LocalDataPath);
            }
            else
            {
                string path = Path.Combine(this.m_LocalDataPath, "data.txt");
                if (File.Exists(path))
                {
                    string text = File.ReadAllText(path, Encoding.UTF8);
                    this.PraseData(text);
                }
            }
        }

        public void Save(bool isForce = false)
        {
            if (this.m_LocalDataList != null)
            {
                int i;
                StringBuilder builder = new StringBuilder();
                int count = this.m_LocalDataList.Count;
                for (i = 0; i < count; i++)
                {
                    // The comma is left off after the last entry. Entries (a,1) and (b,2) give
                    // "{a,1},{b,2}".
                    if (i == (count - 1))
                    {
                        builder.AppendFormat("{{{0},{1}}}", this.m_LocalDataList[i].key, this.m_LocalDataList[i].val);
                    }
                    else
                    {
                        builder.AppendFormat("{{{0},{1}}},", this.m_LocalDataList[i].key, this.m_LocalDataList[i].val);
                    }
                }
                string path = Path.Combine(this.m_LocalDataPath, "data.txt");
                // Any write exception is dropped, so a failed save leaves the file as it was while
                // the list in memory keeps the change.
                try
                {
                    File.WriteAllText(path, builder.ToString(), Encoding.UTF8);
                }
                catch (Exception)
                {
                }
            }
        }

        public void SetLocalData(string key, string val)
        {
            if (this.m_LocalDataList == null)
            {
                this.ReadData();
            }
            bool flag = true;
            // Updates the first entry with the key in place. Otherwise it appends a new one, so
            // keys set through here stay unique.
            foreach (LocalData data in this.m_LocalDataList)
            {
                if (data.key == key)
                {
                    data.val = val;
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                LocalData item = new LocalData();
                item.key = key;
                item.val = val;
                this.m_LocalDataList.Add(item);
            }
            this.Save(false);
        }
    }

    /// <summary>
    /// Shared key names used with LocalDataManager.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public static class LocalDataName
    {
        public static string selectSvrId = "SelectSvrId";
        public static string loginAccName = "LoginAccName";
    }
}
