/// <summary>
/// The dialogs whose buttons carry a news dot.
/// </summary>
public enum DialogType
{
	SHOP_TYPE
}
