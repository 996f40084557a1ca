/// <summary>
/// Values shared across the level: the player character's data and the aim's direction.
/// </summary>
public static class Vars
{
    public static PeopleData PeopleData = new PeopleData();

    public static float __Direction;
}
