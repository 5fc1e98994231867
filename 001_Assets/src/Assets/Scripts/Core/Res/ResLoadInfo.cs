/*
 * Holds the state of one load request: the logical path, the path a loader opens, the type and
 * mode, dependency tracking, and the callbacks to run once the load finishes or fails.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Core.Res
{
    public class ResLoadInfo
    {
        /// <summary>
        /// Copied into ResLoadItem.path by the loaders, while resPath is what they actually open.
        /// </summary>
        public string path;
        public string resPath;
        public ResItemType resType;
        public bool isAbLoad;
        public string[] depPathArr;
        public List<string> waitDepPath;
        public Dictionary<string, bool> hasLoadDict;
        public bool needCache;
        /// <summary>
        /// Created lazily: stays null until a non-null callback is added.
        /// </summary>
        public List<OnLoadFinsh> onLoadCompleteList;
        public List<OnLoadError> onLoadErrorList;

        public ResLoadInfo()
        {
        }

        /// <summary>
        /// Ignores null, and skips a delegate already in the list, so the same callback runs once
        /// per load.
        /// </summary>
        public void AddFinishCall(OnLoadFinsh onLoadFinish)
        {
            if (onLoadFinish != null)
            {
                if (onLoadCompleteList == null)
                {
                    onLoadCompleteList = new List<OnLoadFinsh>();
                }

                if (!onLoadCompleteList.Contains(onLoadFinish))
                {
                    onLoadCompleteList.Add(onLoadFinish);
                }
            }
        }

        /// <summary>
        /// Same rules as AddFinishCall: null and repeated delegates are skipped.
        /// </summary>
        public void AddErrorCall(OnLoadError onLoadError)
        {
            if (onLoadError != null)
            {
                if (onLoadErrorList == null)
                {
                    onLoadErrorList = new List<OnLoadError>();
                }

                if (!onLoadErrorList.Contains(onLoadError))
                {
                    onLoadErrorList.Add(onLoadError);
                }
            }
        }
    }
}
