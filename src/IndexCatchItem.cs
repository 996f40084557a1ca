using UnityEngine;
using UnityEngine.UI;

public class IndexCatchItem : MonoBehaviour
{
	public Image catchIcon;

	public Text catchName;

	public GameObject[] catchEnable;

	private Wuping myWuping;
}
