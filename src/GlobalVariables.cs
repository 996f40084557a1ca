using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// What the handbook panels share: the player's role, the task controller, the catch tab
/// colours, the logged-in account and the skins.
/// </summary>
public partial class GlobalVariables : MonoBehaviour
{
    public static GlobalVariables instance;

    public RoleController myRole;

    public TaskManager taskController;

    public CurrData currData = new CurrData();

    public ShopController shopController = new ShopController();

    public Color catchOpenColor = Color.white;

    public Color catchCloseColor = new Color(0.5f, 0.5f, 0.5f, 1f);

    /// <summary>
    /// Whether the game's server answers.
    /// </summary>
    public bool ifNetOn
    {
        get
        {
            UnityWebRequest request = UnityWebRequest.Get(Net.Instance.host);
            request.timeout = 5;
            request.SendWebRequest();
            return !request.isNetworkError;
        }
    }

    private void Awake()
    {
        instance = this;
    }
}
