/// <summary>
/// Prefixes UI/Prefabs/ to a prefab's name: "Door" gives "UI/Prefabs/Door".
/// </summary>
public static class ResPath
{
    public static string GetPrefabPath(string name)
    {
        return "UI/Prefabs/" + name;
    }
}
