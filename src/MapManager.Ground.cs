using System.Collections;

public partial class MapManager
{
	/// <summary>
	/// The ground of the level, as an item; its lArguments count the fires built on it.
	/// </summary>
	public Wuping mainGround;

	private IEnumerator StartLazyRunMapCamera()
	{
		yield break;
	}
}
