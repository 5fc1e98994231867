/*
 * Holds startup settings parsed from two texts. ParseXml walks the top-level children of the game
 * config XML. Recognized tags set the project name, the network-test flags, SocketManager's proto
 * id array, the log setup and the server list, and other tags are ignored. ParseFileList takes the
 * "conf" line of a plain-text list, and GameMain turns each name in confArr into a ".conf" file to
 * load.
 */
namespace Assets.Scripts.Manager
{
    using Assets.Scripts.Core.Net;
    using Assets.Scripts.Utils;
    using System;
    using System.Collections.Generic;
    using System.Security;
    using XLua;

    [LuaCallCSharp(GenFlag.No)]
    public class GameConfig : Singleton<GameConfig>
    {
        public int selectSvrId;
        public List<ServerNode> serverNodeList;
        public bool isPlayerFirst;
        public bool isBallFirst;
        public float smoothMoveTime;
        public string projectName;
        public string serverCode = "NORMAL67890123456789012";
        public string[] confArr;

        private static Dictionary<string, int> dr;
        private static Dictionary<string, int> ds;

        /// <summary>
        /// Linear search that returns the first node with the id, or null if none matches. It
        /// throws if no serverList tag has been parsed, because the list is created only there.
        /// </summary>
        public ServerNode GetServerNode(int id)
        {
            for (int i = 0; i < this.serverNodeList.Count; i++)
            {
                if (this.serverNodeList[i].id == id)
                {
                    return this.serverNodeList[i];
                }
            }
            return null;
        }

        public void ParseFileList(string content)
        {
            // CRLF input yields empty entries between the lines. An empty entry splits to a single
            // "", which is not "conf", so it is skipped. For example, "conf:hero,item\r\n" gives
            // confArr = ["hero", "item"].
            string[] strArray = content.Split(new char[]{'\r', '\n'});
            for (int i = 0; i < strArray.Length; i++)
            {
                string[] strArray2 = strArray[i].Split(new char[]{':'});
                string str = strArray2[0];
                if (str != null)
                {
                    if (str == "conf")
                    {
                        // A "conf" line with no colon throws here. If several "conf" lines appear,
                        // the last one wins.
                        this.confArr = strArray2[1].Split(new char[]{','});
                    }
                }
            }
        }

        public void ParseXml(string xmlStr)
        {
            Mono.Xml.SecurityParser parser = new Mono.Xml.SecurityParser();
            parser.LoadXml(xmlStr);
            SecurityElement xml = parser.ToXml();
            for (int i = 0; i < xml.Children.Count; i++)
            {
                SecurityElement children = (SecurityElement)xml.Children[i];
                string tag = children.Tag;
                switch (tag)
                {
                    case "game":
                        this.projectName = children.Attribute("projectName");
                        break;

                    case "netTest":
                        // bool.Parse accepts only "true" or "false" and throws on a missing
                        // attribute. float.Parse uses the current culture, so "0.5" depends on the
                        // device's decimal separator.
                        this.isPlayerFirst = bool.Parse(children.Attribute("isPlayerFirst"));
                        this.isBallFirst = bool.Parse(children.Attribute("isBallFirst"));
                        this.smoothMoveTime = float.Parse(children.Attribute("smoothMoveTime"));
                        break;

                    case "proto":
                        {
                            string str2 = children.Attribute("csharp");
                            if (!string.IsNullOrEmpty(str2))
                            {
                                string[] strArray2 = str2.Split(new char[]{','});
                                // Replaces SocketManager's array outright; for example, "3,7"
                                // becomes [3, 7]. An empty or missing attribute leaves the
                                // existing array untouched.
                                SingletonMonoBehavior<SocketManager>.Instance.csProtoIdArr = new int[strArray2.Length];
                                for (int j = 0; j < strArray2.Length; j++)
                                {
                                    SingletonMonoBehavior<SocketManager>.Instance.csProtoIdArr[j] = int.Parse(strArray2[j]);
                                }
                            }
                            break;
                        }
                    case "log":
                        Log.Setup(children);
                        break;

                    case "serverList":
                        // Each serverList tag rebuilds the list from scratch. Every child must
                        // carry a numeric id and port, or int.Parse throws.
                        this.serverNodeList = new List<ServerNode>();
                        this.selectSvrId = int.Parse(children.Attribute("selectId"));
                        for (int j = 0; j < children.Children.Count; j++)
                        {
                            SecurityElement element2 = (SecurityElement)children.Children[j];
                            ServerNode item = new ServerNode();
                            item.id = int.Parse(element2.Attribute("id"));
                            item.name = element2.Attribute("name");
                            item.ip = element2.Attribute("ip");
                            item.port = int.Parse(element2.Attribute("port"));
                            this.serverNodeList.Add(item);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Plain record for one server entry; GetServerNode matches entries by id.
        /// </summary>
        public class ServerNode
        {
            public int id;
            public string name;
            public string ip;
            public int port;
        }
    }
}
