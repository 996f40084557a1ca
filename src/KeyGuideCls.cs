using System;

/// <summary>
/// A key guide; status is true while it waits to be shown.
/// </summary>
[Serializable]
public class KeyGuideCls
{
    public bool status;
}
