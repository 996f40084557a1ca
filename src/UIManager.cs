/*
 * Each frame sets every object in objs to match hideAfterBtn's own active flag. Nothing changes
 * while hideAfterBtn is unset.
 */
using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using UnityEngine;

public partial class UIManager : MonoBehaviour
{
	
	public GameObject hideAfterBtn;

	
	public GameObject[] objs;

	private void Update()
	{
		if (this.hideAfterBtn == null)
		{
			return;
		}
		if (!this.hideAfterBtn.gameObject.activeSelf)
		{
			this.HideObjs();
		}
		else
		{
			this.ShowObjs();
		}
	}

	public void HideObjs()
	{
		for (int i = 0; i < this.objs.Length; i++)
		{
			this.objs[i].gameObject.SetActive(false);
		}
	}

	public void ShowObjs()
	{
		for (int i = 0; i < this.objs.Length; i++)
		{
			this.objs[i].gameObject.SetActive(true);
		}
	}
}
