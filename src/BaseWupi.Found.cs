using UnityEngine;

/// <summary>
/// A hidden thing of the world: its ids, the item it gives, whether it was found or broken, its
/// sounds and animator, the experience it gives and its strength.
/// </summary>
public abstract partial class BaseWupi
{
    public int wupiId;

    public int sourceWupiId;

    public int thingId;

    public string thingName;

    public int thingNum;

    public bool isFound;

    public int isBroken;

    public AudioClip coin;

    public AudioClip push;

    public Animator objAnim;

    public int expChange;

    public float hp;

    public WupiData _data = new WupiData();

    /// <summary>
    /// The thing's place in the quest: its entity and its order.
    /// </summary>
    public OrderInGame orderInGame = new OrderInGame();

    protected YinmoEvent ymCtrl;

    protected void HideTips()
    {
    }
}
