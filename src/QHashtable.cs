using System.Collections;

/// <summary>
/// A table of tags.
/// </summary>
public class QHashtable : Hashtable
{
}
