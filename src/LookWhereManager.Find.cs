using System.Collections;

public partial class LookWhereManager
{
	/// <summary>
	/// Nothing is counted before the tip first opens: OpenTip counts the things found.
	/// </summary>
	private IEnumerator InitCoundFindThing()
	{
		yield break;
	}
}
