using UnityEngine;

public class BaseIndex : MonoBehaviour
{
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
}
