using System;

/// <summary>
/// The player's counts in the level.
/// </summary>
[Serializable]
public class PlayerArguments
{
    public int newFireNum;
}
