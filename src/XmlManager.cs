/*
 * Loads the account record from account.xml in the persistent data folder on Awake, and writes it
 * back whole when saveXml is called. Other code edits the public account field between those
 * calls.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The account record of this phone (the user name and the bound mail), kept in account.xml in
/// the save folder.
/// </summary>
public class XmlManager : MonoBehaviour
{
    [Serializable]
    public class Account
    {
        public string userName = "";
        public bool bindEmail;
        public string email = "";
        public bool emailVerFlag;
    }

    public static XmlManager instance;

    public Account account;

    private static string FilePath
    {
        get { return Path.Combine(Application.persistentDataPath, "account.xml"); }
    }

    private void Awake()
    {
        instance = this;
        // Starting from a fresh record keeps account non-null, with empty defaults, when no file
        // exists yet.
        account = new Account();
        if (File.Exists(FilePath))
        {
            using (FileStream file = File.OpenRead(FilePath))
            {
                account = (Account)new XmlSerializer(typeof(Account)).Deserialize(file);
            }
        }
    }

    public void saveXml()
    {
        // Makes sure the folder exists; File.Create then replaces any earlier file.
        Directory.CreateDirectory(Application.persistentDataPath);
        using (FileStream file = File.Create(FilePath))
        {
            new XmlSerializer(typeof(Account)).Serialize(file, account);
        }
    }
}
