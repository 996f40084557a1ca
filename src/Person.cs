/// <summary>
/// A person of the story, asleep or not.
/// </summary>
public class Person
{
    public bool isSleep;
}
