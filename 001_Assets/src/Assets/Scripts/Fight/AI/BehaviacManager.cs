/*
 * Sets up the behaviac behaviour-tree runtime: logging and the editor link are turned off and XML
 * tree files selected before workspace initialisation is attempted.
 */
using UnityEngine;
using behaviac;

namespace Assets.Scripts.Fight.AI
{
    public class BehaviacManager : Singleton<BehaviacManager>
    {
        public void Init()
        {
            Config.IsLogging = false;//禁止log
            Config.IsSocketing = false;//禁止与行为树编辑器链接
            Workspace.Instance.FileFormat = Workspace.EFileFormat.EFF_xml;//使用xml格式的行为树文件
            Workspace.Instance.TryInit();//尝试初始化
        }
    }
}
