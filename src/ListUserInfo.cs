/*
 * Holds one user's record, and each lowercase property reads and writes one field, so both names
 * share the same storage.
 */
using System;

[Serializable]
public class ListUserInfo
{
    public int id;
    public string userName;
    public string nickName;
    public string addDate;
    public int beFrozen;

    /// <summary>
    /// Setting uid sets id, and the reverse.
    /// </summary>
    public int uid
    {
        get { return id; }
        set { id = value; }
    }

    public string user
    {
        get { return userName; }
        set { userName = value; }
    }

    public string nickname
    {
        get { return nickName; }
        set { nickName = value; }
    }

    public string registertime
    {
        get { return addDate; }
        set { addDate = value; }
    }
}
