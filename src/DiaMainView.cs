using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's main view: the training's task finish tip, with the station's text, the count of
/// finished tasks and the reward, if any.
/// </summary>
public class DiaMainView : MonoBehaviour
{
	public GameObject taskFinishTip;

	public Text taskFinishText;

	public Text taskFinishSum;

	public Image taskFinishReward;

	public void showTaskFinishTip(string con, int finSum, Transform reward)
	{
		this.taskFinishText.text = con;
		this.taskFinishSum.text = finSum.ToString();
		this.taskFinishReward.gameObject.SetActive(reward != null);
		this.taskFinishTip.SetActive(true);
	}
}
