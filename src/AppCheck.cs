/// <summary>
/// The home screen's check of the app store's review state; HomeManager keeps its status.
/// </summary>
public class AppCheck
{
    public enum Status
    {
        None
    }
}
