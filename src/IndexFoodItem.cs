using UnityEngine;
using UnityEngine.UI;

public class IndexFoodItem : MonoBehaviour
{
	public Image foodIcon;

	public Text foodName;

	public GameObject[] foodEnable;

	private Wuping foodWp;
}
