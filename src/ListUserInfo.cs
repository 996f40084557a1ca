using System;

/// <summary>
/// Serializable so the JSON utility can fill it from a server list response.
/// </summary>
[Serializable]
public class ListUserInfo
{
    public int id;
    public string userName;
    public string nickName;
    public string addDate;
    public int beFrozen;
}
