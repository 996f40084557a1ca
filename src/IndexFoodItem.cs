/*
 * Shows one food card: its icon comes from WPicon/<Types>/<icon> in Resources, and its name from
 * GetShowName.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndexFoodItem : MonoBehaviour
{
	public Image foodIcon;

	public Text foodName;

	public GameObject[] foodEnable;

	private Wuping foodWp;

	public void ShowFood(Wuping food)
	{
		this.foodWp = food;
		this.foodIcon.sprite = Resources.Load<Sprite>("WPicon/" + food.Types + "/" + food.icon);
		this.foodName.text = food.GetShowName(food.isNew);
	}
}
