/*
 * Holds one loaded resource: either an asset array or a single rawData object, read back through
 * casting properties that match the ResItemType used to load it.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Core.Res
{
    public class ResLoadItem
    {
        public string path;
        public int refCount;
        public float freeTime;
        public UnityEngine.Object[] assetArr;
        public object rawData;
        public ResLoadItem()
        {

        }

        /// <summary>
        /// Each accessor is a direct cast, so reading it with the wrong type, such as bytes on a
        /// Text item, throws InvalidCastException.
        /// </summary>
        public string text
        {
            get
            {
                return (string)rawData;
            }
        }

        public byte[] bytes
        {
            get
            {
                return (byte[])rawData;
            }
        }

        public AudioClip audioClip
        {
            get
            {
                return (AudioClip)rawData;
            }
        }

        /// <summary>
        /// Set for DependAsset and Assetbundle items loaded by ResAbLoader, where the bundle is
        /// left loaded.
        /// </summary>
        public AssetBundle assetBundle
        {
            get
            {
                return (AssetBundle)rawData;
            }
        }
    }
}
