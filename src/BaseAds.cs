/// <summary>
/// Shared contract for ad providers; adsType is set by subclasses.
/// </summary>
public abstract class BaseAds
{
	public abstract void InitAds();

	public abstract bool ClickAds(int type);

	public abstract void RecheckAdsLoad();

	public virtual MaroonedAdsType GetAdsType()
	{
		return this.adsType;
	}

	protected MaroonedAdsType adsType;
}
