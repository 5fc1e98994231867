/*
 * Loads from Unity's Resources folders with three strategies. "mainui" dependency sprites and byte
 * files load synchronously and then wait one frame before reporting. Everything else loads
 * asynchronously through ResourceRequest and is reported as one asset or as raw data.
 */
using System;
using System.Collections;
using UnityEngine;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Utils;

namespace Assets.Scripts.Core.Res.Loader
{

    public class ResResourceLoader : ResBaseLoader
    {
        public ResResourceLoader() : base()
        { }

        public override IEnumerator DoLoad(ResLoadInfo loadInfo, Action<ResLoadInfo, ResLoadItem> onLoadFinsh, Action<ResLoadInfo> onLoadError)
        {
            // LoadAll succeeds even when nothing matches, so an empty sprite array is still
            // reported as finished. onLoadFinsh must be non-null on this path.
            if (loadInfo.resType == ResItemType.DependAsset && loadInfo.resPath.Contains("mainui"))
            {
                Sprite[] spriteArr = Resources.LoadAll<Sprite>(loadInfo.resPath);
                yield return null;
                ResLoadItem loadItem = new ResLoadItem();
                loadItem.path = loadInfo.path;

                loadItem.assetArr = spriteArr;
                onLoadFinsh(loadInfo, loadItem);
            }
            else if (loadInfo.resType == ResItemType.Bytes)
            {
                // Bytes entries must be stored as TextAsset; their raw bytes become rawData.
                var asset = Resources.Load(loadInfo.resPath) as TextAsset;
                
                yield return null;
                ResLoadItem loadItem = new ResLoadItem();
                loadItem.path = loadInfo.path;
                // A missing resource or one that is not a TextAsset goes to the error callback.
                if (asset == null)
                {
                    onLoadError(loadInfo);
                    Log.Error(LogTag.res, "Resrouces加载失败: {0}", loadInfo.resPath);
                    yield break;
                }
                loadItem.rawData = asset.bytes;
                onLoadFinsh(loadInfo, loadItem);
            }
            else
            {
                // An asset that is missing, or a request that is not done, goes to onLoadError,
                // which is called without a null check.
                ResourceRequest request = Resources.LoadAsync(loadInfo.resPath);
                yield return request;
                if (request.isDone && request.asset != null)
                {
                    ResLoadItem loadItem = new ResLoadItem();
                    loadItem.path = loadInfo.path;
                    // AssetList callers expect assetArr, so the single loaded asset is wrapped in
                    // a one-element array. Other types get it in rawData.
                    if (loadInfo.resType == ResItemType.AssetList)
                    {
                        loadItem.assetArr = new UnityEngine.Object[] { request.asset };
                    }
                    else
                    {
                        loadItem.rawData = request.asset;
                    }

                    if (null != onLoadFinsh)
                    {
                        onLoadFinsh(loadInfo, loadItem);
                    }
                }
                else
                {
                    onLoadError(loadInfo);
                    Log.Error(LogTag.res, "Resrouces加载失败: {0}", loadInfo.resPath);
                }

            }
        }
    }
}
