/// <summary>
/// The one instance of a class.
/// </summary>
public class Singleton<T> where T : class, new()
{
    public static T instance = new T();

    public static T Instance
    {
        get { return instance; }
    }

    public static T GetInstance()
    {
        return instance;
    }
}
