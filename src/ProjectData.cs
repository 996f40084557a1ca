using UnityEngine;

/// <summary>
/// Settings of the level's scene: the HUD's camera, the main camera and the start of the level's
/// map.
/// </summary>
public static class ProjectData
{
    public static Camera camera2d;

    public static Camera camera;

    public static int startScene;

    public static string startSceneMapData = "";

    public static Vector3 mapPositionInLocal;

    /// <summary>
    /// The language's column of the texts: 0 simplified Chinese, 1 traditional, 2 English.
    /// </summary>
    public static int languageType
    {
        get { return Events.Data.LangData.instance.langNum; }
    }
}
