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

    /// <summary>
    /// The minimap's slot that the level's start keeps: the camp's, where the signposts go too.
    /// </summary>
    public static string startSceneMapData = "0FFF";

    public static Vector3 mapPositionInLocal;

    /// <summary>
    /// The language's column of the texts: 0 simplified Chinese, 1 traditional, 2 English.
    /// </summary>
    public static int languageType
    {
        get { return Events.Data.LangData.instance.langNum; }
    }
}
