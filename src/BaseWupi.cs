using UnityEngine;

// Token: 0x020002BA RID: 698
public abstract partial class BaseWupi : MonoBehaviour
{
	// Token: 0x0400181E RID: 6174
	public string nameTag;

	// Token: 0x0400181F RID: 6175
	public float wpType;

	// Token: 0x04001820 RID: 6176
	public bool isFrozen;

	// Token: 0x04001821 RID: 6177
	public bool isShow = true;

	// Token: 0x04001822 RID: 6178
	public GameObject buttons;

	// Token: 0x04001823 RID: 6179
	public bool hideChangeScale;

	// Token: 0x04001824 RID: 6180
	public bool hideChangePosition;

	// Token: 0x04001825 RID: 6181
	public GameObject randomComeObj;

	// Token: 0x04001826 RID: 6182
	public Sprite spriteTexture;

	// Token: 0x06001870 RID: 6256 RVA: 0x00FD6384 File Offset: 0x00FD6384
	public virtual void LookDetail()
	{
	}

	// Token: 0x06001871 RID: 6257 RVA: 0x00FD6388 File Offset: 0x00FD6388
	public virtual void StartCaiji()
	{
	}

	// Token: 0x06001872 RID: 6258 RVA: 0x00FD638C File Offset: 0x00FD638C
	public virtual void StartPick()
	{
	}

	// Token: 0x06001873 RID: 6259 RVA: 0x00FD6390 File Offset: 0x00FD6390
	public virtual void ReadyToPut()
	{
	}

	// Token: 0x06001874 RID: 6260 RVA: 0x00FD6394 File Offset: 0x00FD6394
	public virtual void SureToPut()
	{
	}

	// Token: 0x06001875 RID: 6261 RVA: 0x00FD6398 File Offset: 0x00FD6398
	public virtual void NotToPut()
	{
	}

	// Token: 0x06001876 RID: 6262 RVA: 0x00FD639C File Offset: 0x00FD639C
	public virtual void FinishToBuild()
	{
	}

	// Token: 0x06001877 RID: 6263 RVA: 0x00FD63A0 File Offset: 0x00FD63A0
	public virtual bool CheckIfCanPut()
	{
		// By default no object can be placed; subclasses that allow placement must override this.
		return false;
	}

	// Token: 0x06001878 RID: 6264 RVA: 0x00FD63A8 File Offset: 0x00FD63A8
	public virtual void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.transform.position = pos;
		base.transform.localScale = new Vector3(scal, scal, scal);
		this.nameTag = tag;
		base.tag = tag;
		this.gameDisPos = pos;
		this.showed = true;
		this.cleaned = false;
		base.gameObject.SetActive(true);
	}

	// Token: 0x06001879 RID: 6265 RVA: 0x00FD679C File Offset: 0x00FD679C
	public virtual void BeHidden()
	{
		this.showed = false;
		base.gameObject.SetActive(false);
	}

	// Token: 0x0600187A RID: 6266 RVA: 0x00FD6838 File Offset: 0x00FD6838
	public virtual PlaceSave GetPlaceSave()
	{
		Vector3 position = base.transform.position;
		return new PlaceSave
		{
			wpName = this.nameTag,
			x = position.x,
			y = position.y,
			z = position.z
		};
	}

	// Token: 0x0600187B RID: 6267 RVA: 0x00FD6840 File Offset: 0x00FD6840
	public virtual void RebuildSaveData(PlaceSave data)
	{
		base.transform.position = new Vector3(data.x, data.y, data.z);
	}

	// Token: 0x0600187C RID: 6268 RVA: 0x00FD6844 File Offset: 0x00FD6844
	public virtual float GetBuildDistance()
	{
		// Zero means no build distance; BaseTrapWupi treats any positive value as a reason to
		// halve its seed sprite and tests 1, 1.5 and 2 exactly.
		return 0f;
	}

	// Token: 0x0600187D RID: 6269 RVA: 0x00FD684C File Offset: 0x00FD684C
	public virtual void BeShowPlant(PlacePlantParam plantParam)
	{
	}

	public virtual void Init(bool canCaiji)
	{
	}

	public virtual void CheckFamilyState(bool isHome)
	{
	}

	/// <summary>
	/// Hides the thing when it is out of the player's reach; ShowObjs shows it again.
	/// </summary>
	public void CleanSelf()
	{
		this.BeHidden();
		this.cleaned = true;
	}

	/// <summary>
	/// A cleaned thing that ShowObjs turns on again is shown and counted among the live ones.
	/// </summary>
	private void OnEnable()
	{
		if (this.cleaned)
		{
			this.showed = true;
			this.cleaned = false;
			PlaceManager.instance.AddGameObj(this);
		}
	}

	/// <summary>
	/// Keeps the thing's save with its cell, its prefab type and its level, as the level's place
	/// data restores it.
	/// </summary>
	public void RefreshDataToMapDic()
	{
		this.placeSave = this.GetPlaceSave();
		this.placeSave.xMin = this.placeSave.xMax = (int)base.transform.position.x;
		this.placeSave.zMin = this.placeSave.zMax = (int)base.transform.position.z;
		this.placeSave.prefabType = (int)this.prefabType;
		this.placeSave.level = (int)this.level;
	}

	public PrefabType prefabType;

	public WupiLevelType level;

	public string masterTag;

	public string mergeData;

	public float showMoveType;

	/// <summary>
	/// Restored from a save that covered a single cell.
	/// </summary>
	public bool ifOnly;

	/// <summary>
	/// Where the thing was shown; CleanObjs cleans it once it is far from there.
	/// </summary>
	public Vector3 gameDisPos;

	public int lastX;

	public int lastZ;

	/// <summary>
	/// Whether CleanObjs may clean it.
	/// </summary>
	public bool clean = true;

	public bool cleaned;

	public bool showed;

	public bool repaired;

	public PlaceSave placeSave;
}
