/// <summary>
/// Three values naming a button role; NotDefined is the default zero value.
/// </summary>
public enum ButtonTypes
{
    NotDefined,
    Previous,
    Next
}
