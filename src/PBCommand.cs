/// <summary>
/// A command for an entity of the story's world (by uid).
/// </summary>
public class PBCommand
{
    public string command = "";

    public long uid;
}
