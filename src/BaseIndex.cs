using UnityEngine;

public class BaseIndex : MonoBehaviour
{
	/// <summary>
	/// Opens the panel; its texts are set first on the first opening and whenever the language
	/// changed since it last opened.
	/// </summary>
	public void Init()
	{
		// Init never sets hasOpen itself. Each subclass's ResetLangContext sets it on the first
		// call.
		if (!this.hasOpen || this.lastLang != GameData.lang)
		{
			this.lastLang = GameData.lang;
			this.ResetLangContext();
		}
		this.OpenIndex();
	}

	public virtual void OpenIndex()
	{
	}

	public virtual void CloseIndex()
	{
	}

	public virtual void ResetLangContext()
	{
	}

	protected Language lastLang;

	protected bool hasOpen;

	public bool canClose;

	protected bool openStatus;
}
