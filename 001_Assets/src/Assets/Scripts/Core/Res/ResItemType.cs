/*
 * Defines resource item kinds, numbered 0 to 6, and the load finish, error and complete callback
 * delegates, which XLua lets Lua functions implement.
 */
namespace Assets.Scripts.Core.Res
{
    public enum ResItemType
    {
        None = 0, 
        Bytes,        //1
        Text,     //2
        Audio,        //3
        Assetbundle,      //4
        AssetList,        //5
        DependAsset   //6
    }

    [XLua.CSharpCallLua]
    public delegate void OnLoadFinsh(ResLoadItem loadItem);
    [XLua.CSharpCallLua]
    public delegate void OnLoadError();
    [XLua.CSharpCallLua]
    public delegate void OnLoadComplete(object[] obj);
}
