/// <summary>
/// The people near the player: the nearest, whose sleep the child's sleep sets.
/// </summary>
public class PersonManager
{
    public static PersonManager instance = new PersonManager();

    public Person NearPerson = new Person();
}
