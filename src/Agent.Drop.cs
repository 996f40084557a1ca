using UnityEngine;

/// <summary>
/// The item a drop is (and the plant it carries as a seed), its state and tag, where it last lay,
/// and its falling; the player who walks onto a drop takes its item.
/// </summary>
public partial class Agent
{
    public Wuping wuping;

    public Wuping gangci;

    public int status;

    public string mTag = "";

    public bool dontRecycle;

    public GameObject lastStayPlace;

    /// <summary>
    /// The drop falls as a body of the world.
    /// </summary>
    public void EnableRigidComponent()
    {
        ComponentTools.GetOrAddComponent<Rigidbody>(base.gameObject);
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("PLAYER"))
        {
            Singleton<GameDate>.Instance.changeBag(this.wuping, 1);
            Object.Destroy(base.gameObject);
        }
    }
}
