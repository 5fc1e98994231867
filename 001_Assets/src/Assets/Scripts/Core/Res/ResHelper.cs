/*
 * Works out, from a resource path's extension, how the resource is loaded: asset-bundle mode or
 * not, the path to load from, and the ResItemType that picks how a loader unpacks it.
 */
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Core.Res
{
    public static class ResHelper
    {
        /// <summary>
        /// As shown this returns true for every path: isAbLoad is already true, so the extension
        /// test cannot change the result.
        /// </summary>
        public static bool IsAbLoad(string path)
        {
            bool isAbLoad = true;

            isAbLoad = true;

            var srcExtension = FileHelper.GetFileExt(path);
            //immutableExtension中的资源无论是否ab加载都是ab加载模式
            string[] immutableExtension = { ".model", ".ball", ".conf",".effect", ".texture", ".smodel", ".prefab", ".audio" };
            if (!isAbLoad && (StringUtil.IndexOf(immutableExtension, srcExtension)) != -1)
            {
                isAbLoad = true;
            }
            return isAbLoad;
        }

        /// <summary>
        /// In bundle mode the path is lowercased and ".bytes" becomes ".assetbundle", so
        /// "Conf/Hero.bytes" turns into "conf/hero.assetbundle". Otherwise the extension is cut off
        /// except for ".bytes", so "UI/Panel.prefab" becomes "UI/Panel", the form Resources.Load
        /// takes.
        /// </summary>
        public static string GetResPath(bool isAbLoad, string path)
        {
            var ext = FileHelper.GetFileExt(path);
            if (isAbLoad)
            {
                //ab里面文件名都是小写的
                path = path.ToLower();
                //ab包的扩展名都是"assetbundle"
                if (ext == ".bytes")
                {
                    path = path.Replace(".bytes", ".assetbundle");
                }
            }
            else
            {
                if (FileHelper.GetFileExt(path) != ".bytes")
                {
                    var index = path.LastIndexOf(".");
                    if (index >= 0)
                    {
                        path = path.Substring(0, index);
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// The first matching suffix group wins and any other extension falls back to Assetbundle.
        /// For example, ".prefab" and ".ui" give AssetList, ".conf" gives Bytes and ".txt" gives
        /// Text.
        /// </summary>
        public static ResItemType GetItemType(string path)
        {
            var resType = ResItemType.Assetbundle;
            var extName = FileHelper.GetFileExt(path);
            string[] assetSuffix = { ".model", ".ball", ".effect", ".texture", ".smodel", ".prefab" };
            string[] txtSuffix = { ".xml", ".txt" };
            string[] bytesSuffix = { ".conf" };
            string[] audioSuffix = { ".audio" };
            string[] mainUiSuffix = { ".ui", ".scene" };
            if (StringUtil.IndexOf(assetSuffix, extName) >= 0)
            {
                resType = ResItemType.AssetList;
            }
            else if (StringUtil.IndexOf(txtSuffix, extName) >= 0)
            {
                resType = ResItemType.Text;
            }
            else if (StringUtil.IndexOf(bytesSuffix, extName) >= 0)
            {
                resType = ResItemType.Bytes;
            }
            else if (StringUtil.IndexOf(audioSuffix, extName) >= 0)
            {
                resType = ResItemType.Audio;
            }
            else if (StringUtil.IndexOf(mainUiSuffix, extName) >= 0)
            {
                resType = ResItemType.AssetList;
            }
            //ResType类型仅在不同的加载模式加载方式不同的时候作区分
            //如果是assetbundlescene类型的ab，不需要使用ab里面的asset，需要将ab加入缓存
            return resType;
        }

        /// <summary>
        /// tmppath is always empty here, so the input path is returned as is.
        /// </summary>
        public static string GetTargetAssetPath(string path)
        {
            string tmppath = string.Empty;
            tmppath = string.Empty;
            string ret = string.IsNullOrEmpty(tmppath) ? path : tmppath + path;
            return ret;
        }


    }
}
