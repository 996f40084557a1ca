using UnityEngine;

/// <summary>
/// The game's asset bundles by path.
/// </summary>
public class BuildAssetBundleResManager
{
    public static BuildAssetBundleResManager instance = new BuildAssetBundleResManager();

    public AssetBundle GetBundleResource(string path)
    {
        return new AssetBundle { name = path };
    }
}
