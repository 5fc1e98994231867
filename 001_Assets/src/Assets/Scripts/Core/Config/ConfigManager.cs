/*
 * Holds decoded configuration tables and serves them by type. confListDict keeps each whole list
 * object under its type's full name, and ParseToDict builds confDict, an id index for each of
 * eight of those lists. GetConfList returns a whole list, while GetConfig finds one row by id.
 * confListDict must be filled before ParseToDict runs, and ParseToDict must run before GetConfig
 * is used.
 */
using System.Collections.Generic;
using Assets.Scripts.Utils;
using Conf;


namespace Assets.Scripts.Core.Config {
    public class ConfigManager : Singleton<ConfigManager> {
        //常用编写的时候，找到对应的excel，在多定义一个List<xxxConf>对象，再找到对应的excel表格，方便excel其他同事维护
        public Dictionary<string, object> confListDict = new Dictionary<string, object>();
        /// <summary>
        /// Maps a list type's full name, such as Conf.BallConfList, to a dictionary from row id to
        /// row object; only ParseToDict fills it.
        /// </summary>
        public Dictionary<string, Dictionary<int, object>> confDict = new Dictionary<string, Dictionary<int, object>>();

        #region 获取List
        /// <summary>
        /// Looks the list up by typeof(T).FullName, so the key in confListDict must be the list
        /// class's full name, namespace included; a missing key returns null for a class type
        /// rather than throwing.
        /// </summary>
        public T GetConfList<T>() where T : new() {
            string type = typeof(T).FullName;
            if (confListDict.ContainsKey(type)) {
                return (T)confListDict[type];
            } else {
                return default(T);//返回null。例如，T是string类型，返回null,如果Value类型返回Value类型的0
            }
        }
        #endregion


        #region 获取Config
        /// <summary>
        /// Appends List to the row type's full name, so Conf.MapConf becomes Conf.MapConfList; a
        /// row class and its list class must follow this naming. An unknown table returns default
        /// without a log entry. A known table with an unknown id logs an error and then returns
        /// default.
        /// </summary>
        public T GetConfig<T>(int id) where T : new() {
            string type = typeof(T).FullName;

            type = type + "List";
            if (confListDict.ContainsKey(type)) {
                // confDict is indexed directly here, so a list that is registered before
                // ParseToDict has run throws KeyNotFoundException instead of returning default.
                if (confDict[type].ContainsKey(id)) {
                    return (T)confDict[type][id];
                } else {
                    Log.Error(LogTag.conf, string.Format("excel {0} can't find ID：{1}", type, id));
                    return default(T);//返回null。例如，T是string类型，返回null,如果Value类型返回Value类型的0
                }
            } else {
                return default(T);//返回null。例如，T是string类型，返回null,如果Value类型返回Value类型的0
            }
        }
        #endregion

        /// <summary>
        /// For each table, reads the list and copies every row into a new id-keyed dictionary. A
        /// missing list makes GetConfList return null, and the GetType call on it then throws. Two
        /// rows with the same id, or a second call to this method, make Add throw
        /// ArgumentException.
        /// </summary>
        public void ParseToDict() {
            Dictionary<int, object> dict = null;
            string fullNameType = string.Empty;

            dict = new Dictionary<int,object>();
            Conf.BallConfList BallConfList = this.GetConfList<Conf.BallConfList>();
            // The key comes from the list's runtime type, giving Conf.BallConfList, which matches
            // the name GetConfig builds from Conf.BallConf.
            fullNameType = BallConfList.GetType().FullName;

            for (int i = 0; i < BallConfList.list.Count; i++) {
                Conf.BallConf conf = BallConfList.list[i];
                dict.Add(conf.id, conf);
            }

            confDict.Add(fullNameType, dict);

            dict = new Dictionary<int,object>();
            Conf.CommonConfList CommonConfList = this.GetConfList<Conf.CommonConfList>();
            fullNameType = CommonConfList.GetType().FullName;

            for (int i = 0; i < CommonConfList.list.Count; i++) {
                Conf.CommonConf conf = CommonConfList.list[i];
                dict.Add(conf.id, conf);
            }

            confDict.Add(fullNameType, dict);

            dict = new Dictionary<int,object>();
            Conf.NamemakerConfList NamemakerConfList = this.GetConfList<Conf.NamemakerConfList>();
            fullNameType = NamemakerConfList.GetType().FullName;

            for (int i = 0; i < NamemakerConfList.list.Count; i++) {
                Conf.NamemakerConf conf = NamemakerConfList.list[i];
                dict.Add(conf.id, conf);
            }

            confDict.Add(fullNameType, dict);

            dict = new Dictionary<int,object>();
            Conf.NpcConfList NpcConfList = this.GetConfList<Conf.NpcConfList>();
            fullNameType = NpcConfList.GetType().FullName;

            for (int i = 0; i < NpcConfList.list.Count; i++) {
                Conf.NpcConf conf = NpcConfList.list[i];
                dict.Add(conf.id, conf);
            }

            confDict.Add(fullNameType, dict);

            dict = new Dictionary<int,object>();
            Conf.PlayerConfList PlayerConfList = this.GetConfList<Conf.PlayerConfList>();
            fullNameType = PlayerConfList.GetType().FullName;

            for (int i = 0; i < PlayerConfList.list.Count; i++) {
                Conf.PlayerConf conf = PlayerConfList.list[i];
                dict.Add(conf.id, conf);
            }

            confDict.Add(fullNameType, dict);

            dict = new Dictionary<int,object>();
            Conf.PlayeraiagentConfList PlayeraiagentConfList = this.GetConfList<Conf.PlayeraiagentConfList>();
            fullNameType = PlayeraiagentConfList.GetType().FullName;

            for (int i = 0; i < PlayeraiagentConfList.list.Count; i++) {
                Conf.PlayeraiagentConf conf = PlayeraiagentConfList.list[i];
                dict.Add(conf.id, conf);
            }

            confDict.Add(fullNameType, dict);

            dict = new Dictionary<int,object>();
            Conf.MapConfList MapConfList = this.GetConfList<Conf.MapConfList>();
            fullNameType = MapConfList.GetType().FullName;

            for (int i = 0; i < MapConfList.list.Count; i++) {
                Conf.MapConf conf = MapConfList.list[i];
                dict.Add(conf.id, conf);
            }

            confDict.Add(fullNameType, dict);

            dict = new Dictionary<int,object>();
            Conf.CareerConfList CareerConfList = this.GetConfList<Conf.CareerConfList>();
            fullNameType = CareerConfList.GetType().FullName;

            for (int i = 0; i < CareerConfList.list.Count; i++) {
                Conf.CareerConf conf = CareerConfList.list[i];
                dict.Add(conf.id, conf);
            }

            confDict.Add(fullNameType, dict);
        }
    }
}
