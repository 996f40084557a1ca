/// <summary>
/// The game's things by name: a build thing by the name of its item.
/// </summary>
public class DbManager
{
    public BuildThing GetThing(string name)
    {
        return BuildThingManager.instance.GetByName(name);
    }
}
