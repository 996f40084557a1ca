using System;

/// <summary>
/// The player character's data: its kind of fighter.
/// </summary>
[Serializable]
public class PeopleData
{
    public SoldierType ATNType;
}
