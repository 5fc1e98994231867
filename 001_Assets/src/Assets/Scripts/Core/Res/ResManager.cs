/*
 * Queues resource load requests, runs at most MaxLoadNum of them at a time through per-request
 * loader coroutines, and caches finished results by path. A request enters waitList through Load.
 * LoadNext takes the head of that list; if it is an asset bundle whose manifest dependencies (read
 * by InitDepDict into m_DepDict) are not all cached, it parks the request in waitDepList and loads
 * each missing dependency first. OnLoadFinish and OnLoadError are the loader callbacks: they cache
 * results, release or fail parked requests, run the stored callbacks, free the loading slot and
 * call LoadNext again. InitDepDict should complete before bundle loads are requested, or no
 * dependencies are found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Core.Res.Loader;
using Assets.Scripts.Core.Singleton;
using Assets.Scripts.Utils;
using UnityEngine;
using XLua;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Core.Res
{
    /// <summary>
    /// 资源加载总管理器
    /// </summary>
    [LuaCallCSharp]
    public class ResManager:SingletonMonoBehavior<ResManager>
    {
        /// <summary>
        /// Checked only in LoadNext. For example, with five entries in loadingList a new request
        /// stays in waitList until a finish or error callback frees a slot and calls LoadNext.
        /// </summary>
        public const int MaxLoadNum = 5; //能同时加载的最大数量,仅支持主线程(Unity)加载

        /// <summary>
        /// Entries are added on the first successful load and are not removed in this class. A
        /// failed load is not cached, so a later Load of the same path queues it again.
        /// </summary>
        public Dictionary<string,ResLoadItem> cacheResDict=new Dictionary<string, ResLoadItem>(); //缓存资源 key为资源文件的相对路径

        public List<ResLoadInfo> waitList=new List<ResLoadInfo>(); //等待加载的资源
        /// <summary>
        /// Requests parked here hold in waitDepPath the dependency paths still missing.
        /// OnLoadFinish moves them back to waitList when that list empties, and OnLoadError drops
        /// them.
        /// </summary>
        public List<ResLoadInfo> waitDepList=new List<ResLoadInfo>(); //等待被其他资源依赖加载的资源
        public List<ResLoadInfo> loadingList=new List<ResLoadInfo>(); //正在加载的队列 请求下载资源的数目不能超过能同时加载的最大数量

        /// <summary>
        /// Keyed by bundle name from the manifest; bundles without dependencies get no entry, so
        /// LoadNext starts them directly.
        /// </summary>
        private readonly Dictionary<string, string[]> m_DepDict = new Dictionary<string, string[]>(); //资源依赖列表

        /// <summary>
        /// Coroutine. onCallBack runs after both success and failure, so callers cannot tell from
        /// it whether m_DepDict was filled. Running it a second time throws on the first duplicate
        /// key in Add.
        /// </summary>
        public IEnumerator InitDepDict(Action onCallBack)
        {
            var assetPath = string.Format("{0}/{1}", Application.streamingAssetsPath, "android");
            assetPath = ResHelper.GetTargetAssetPath(assetPath);

            var www = new WWW(assetPath);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                var manifest = (AssetBundleManifest) www.assetBundle.LoadAsset("AssetBundleManifest");
                var abNameArr = manifest.GetAllAssetBundles();
                foreach (var abName in abNameArr)
                {
                    var abDepArr = manifest.GetAllDependencies(abName);
                    if (abDepArr != null && abDepArr.Length > 0)
                    {
                        m_DepDict.Add(abName, abDepArr);   
                    }
                }
            }
            else
            {
                Log.Error(LogTag.res,"加载依赖文件失败: {0}", www.error);
            }
            onCallBack();
        }

        /// <summary>
        /// A cached path is answered at once and synchronously, and refCount grows only when a
        /// loadFinish callback is given. An uncached path joins any request already queued or
        /// loading for the same path, so one load serves all callers; otherwise a new request is
        /// appended to waitList. ResItemType.None lets ResHelper infer the type from the path.
        /// </summary>
        public void Load(string path,ResItemType resType,OnLoadFinsh loadFinish,OnLoadError loadError=null)
        {
            if (cacheResDict.ContainsKey(path))
            {
                var resItem = cacheResDict[path];
                if (loadFinish != null)
                {
                    loadFinish(resItem);
                    resItem.refCount++;
                }
            }
            else
            {
                var loadInfo = GetResLoadInfo(path);

                if (loadInfo == null)
                {
                    loadInfo = new ResLoadInfo();
                    loadInfo.path = path;
                    loadInfo.isAbLoad = ResHelper.IsAbLoad(path);
                    loadInfo.resPath = ResHelper.GetResPath(loadInfo.isAbLoad, path);
                    if (resType == ResItemType.None)
                    {
                        loadInfo.resType = ResHelper.GetItemType(path);
                    }
                    else
                    {
                        loadInfo.resType = resType;
                    }

                    loadInfo.AddFinishCall(loadFinish);
                    loadInfo.AddErrorCall(loadError);
                    waitList.Add(loadInfo);
                }
                else
                {
                    loadInfo.AddFinishCall(loadFinish);
                    loadInfo.AddErrorCall(loadError);
                }
                
                // Starts at most one waiting request, and only if a slot is free.
                LoadNext();
            }
        }

        /// <summary>
        /// Search order is loading, then dependency-waiting, then waiting. A path is expected in at
        /// most one list at a time, so the first hit is the request.
        /// </summary>
        public ResLoadInfo GetResLoadInfo(string path)
        {
            for(var i=0;i<loadingList.Count;i++)
            {
                if (loadingList[i].path == path)
                {
                    return loadingList[i];
                }
            }

            for (var i = 0; i < waitDepList.Count; i++)
            {
                if (waitDepList[i].path == path)
                {
                    return waitDepList[i];
                }
            }

            for (var i = 0; i < waitList.Count; i++)
            {
                if (waitList[i].path == path)
                {
                    return waitList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Only waitList[0] is considered. Example: bundle request A has a dependency D that is not
        /// cached, so A moves to waitDepList and Load(D, DependAsset) is issued. That nested Load
        /// calls LoadNext again, which starts D. When D finishes as DependAsset, A's waitDepPath
        /// empties, A goes back to the tail of waitList, and a later LoadNext starts it.
        /// </summary>
        private void LoadNext()
        {
            if (loadingList.Count < MaxLoadNum && waitList.Count > 0)
            {
                var loadInfo = waitList[0];
                if (loadInfo.isAbLoad && m_DepDict.ContainsKey(loadInfo.resPath))
                {
                    loadInfo.depPathArr = m_DepDict[loadInfo.resPath];
                    
                    for(var i=0;i<loadInfo.depPathArr.Length;i++)
                    {
                        var depPath = loadInfo.depPathArr[i];
                        if (!cacheResDict.ContainsKey(depPath))
                        {
                            // Created lazily; it stays null when every dependency is already
                            // cached.
                            if (loadInfo.waitDepPath == null)
                            {
                                loadInfo.waitDepPath = new List<string>();                                
                            }
                            loadInfo.waitDepPath.Add(depPath);
                        }
                    }
                    if (loadInfo.waitDepPath != null && loadInfo.waitDepPath.Count>0)
                    {
                        waitList.Remove(loadInfo);
                        waitDepList.Add(loadInfo);
                        for (var i = 0; i < loadInfo.waitDepPath.Count; i++)
                        {
                            var depPath = loadInfo.waitDepPath[i];
                            // The finish callback is null because dependents learn of completion
                            // when OnLoadFinish scans waitDepList, not through a callback.
                            Load(depPath,ResItemType.DependAsset,null);
                        }
                    }
                    else
                    {
                        waitList.Remove(loadInfo);
                        loadingList.Add(loadInfo);
                        BeginLoad(loadInfo);
                    }
                }
                else
                {
                    waitList.Remove(loadInfo);
                    loadingList.Add(loadInfo);
                    BeginLoad(loadInfo);
                }
               
            }
        }

        /// <summary>
        /// Asset bundle requests use ResAbLoader and all others use ResResourceLoader. The loader
        /// coroutine runs on this component and reports back through OnLoadFinish or OnLoadError.
        /// </summary>
        private void BeginLoad(ResLoadInfo loadInfo)
        {
            ResBaseLoader loader;
            if (loadInfo.isAbLoad)
            {
                loader=new ResAbLoader();
            }
            else
            {
                loader=new ResResourceLoader();
            }
            StartCoroutine(loader.DoLoad(loadInfo, OnLoadFinish, OnLoadError));
        }

        /// <summary>
        /// Paths containing "atlas" or "texture" are handed to SpriteManager before caching, so
        /// their sprites or texture can be looked up by name.
        /// </summary>
        private void OnLoadFinish(ResLoadInfo loadInfo,ResLoadItem resLoadItem)
        {
            if (resLoadItem.path.Contains("atlas") || resLoadItem.path.Contains("texture"))
            {
                SpriteManager.Instance.ParseSprite(resLoadItem);
            }

            if (!cacheResDict.ContainsKey(loadInfo.path))
            {
                cacheResDict.Add(loadInfo.path,resLoadItem);
            }

            // Dependents are released only when the finished request has type DependAsset, and
            // they are matched on resLoadItem.path. Removals are collected first because
            // waitDepList cannot be changed while it is being enumerated.
            if (loadInfo.resType == ResItemType.DependAsset)
            {
                var removeList = new List<ResLoadInfo>();
                foreach (var item in waitDepList)
                {
                    if (item.waitDepPath.Contains(resLoadItem.path))
                    {
                        item.waitDepPath.Remove(resLoadItem.path);
                    }
                    if (item.waitDepPath.Count == 0)
                    {
                        removeList.Add(item);
                    }
                }

                foreach (var removeItem in removeList)
                {
                    waitDepList.Remove(removeItem);
                    waitList.Add(removeItem);
                }
            }
            
            // Callbacks run after caching but before the slot is freed, so a Load issued inside
            // one of them finds this path cached and is answered at once.
            if (loadInfo.onLoadCompleteList != null)
            {
                foreach (var onLoad in loadInfo.onLoadCompleteList)
                {
                    onLoad(resLoadItem);
                }
            }
            loadingList.Remove(loadInfo);

            LoadNext();
        }

        /// <summary>
        /// Reports the failure to this request's callers, then fails every parked request that was
        /// waiting on this path. Each of those gets its own error callbacks and leaves waitDepList.
        /// Dependencies those requests had already started keep loading.
        /// </summary>
        private void OnLoadError(ResLoadInfo loadInfo)
        {
            if (loadInfo.onLoadErrorList != null)
            {
                foreach (var onLoadError in loadInfo.onLoadErrorList)
                {
                    onLoadError();
                }
            }
            var failList = waitDepList.FindAll(item => item.waitDepPath.Contains(loadInfo.path));
            foreach (var failItem in failList)
            {
                waitDepList.Remove(failItem);
                if (failItem.onLoadErrorList != null)
                {
                    foreach (var onParentError in failItem.onLoadErrorList)
                    {
                        onParentError();
                    }
                }
            }
            loadingList.Remove(loadInfo);

            LoadNext();
        }

    }
}
