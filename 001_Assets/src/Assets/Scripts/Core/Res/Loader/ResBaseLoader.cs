/*
 * Base for the resource loaders: DoLoad here waits one frame and calls neither callback, and
 * subclasses override it to do the real load.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Core.Res.Loader
{
    public class ResBaseLoader
    {
        public ResBaseLoader()
        {
        }

        public virtual IEnumerator DoLoad(ResLoadInfo loadInfo, Action<ResLoadInfo, ResLoadItem> onLoadFinsh, Action<ResLoadInfo> onLoadError)
        {
            yield return null;
        }
    }
}
