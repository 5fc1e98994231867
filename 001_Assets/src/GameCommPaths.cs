/// <summary>
/// 游戏-游戏内使用的公用资源
/// </summary>


public class GameCommPaths {
    /// <summary>
    /// ShaderFilePath
    /// </summary>
    public static readonly string ShaderFilePath = "shader.assetbundle";
}
