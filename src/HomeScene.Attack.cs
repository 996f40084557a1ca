/*
 * Builds the raid level choice inside the level detail and returns its AnimalAttackChose with
 * every field wired. attackBtn shows the clickOut list. Its four level buttons call
 * ChoseAttackLevel with their index, and choseText sends ShowSureBoard to the detail's components.
 * The sure board's two buttons then confirm or cancel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The raid level's choice on the level detail: attackBtn opens the list (clickOut) of the four
/// raid levels, choseText the sure board (willSureBoard) whose sureBtn enters the level.
/// </summary>
public static partial class HomeScene
{
    private static AnimalAttackChose AttackChose(Transform detail)
    {
        AnimalAttackChose chose = detail.gameObject.AddComponent<AnimalAttackChose>();
        detail.gameObject.AddComponent<ActivityTopManager>();
        chose.animalAttackIcon = GameScenes.Make<Image>("animalAttackIcon", detail);
        Button("attackBtn", detail, chose.ShowClickOut);
        chose.clickOutObj = Page("clickOut", detail, false);
        Transform list = chose.clickOutObj.transform;
        chose.attackIcons = new Image[4];
        chose.attackButtons = new Button[4];
        chose.attackTexts = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            // level copies i, so each button passes its own index, 0 to 3; a lambda over i itself
            // would see its final value, 4.
            int level = i;
            chose.attackButtons[i] = Button("attackLevel" + i + "Btn", list, () => chose.ChoseAttackLevel(level));
            chose.attackIcons[i] = chose.attackButtons[i].GetComponent<Image>();
            chose.attackIcons[i].sprite = new Sprite { name = "attackLevel" + i };
            chose.attackTexts[i] = Text("attackText", chose.attackButtons[i].transform, "");
        }
        chose.choseShowIcon = GameScenes.Make<Image>("choseShowIcon", list);
        // SendMessage goes to every component on the detail's object, where chose lives, so a
        // ShowSureBoard method there answers it.
        chose.choseText = Button("choseText", list, () => chose.SendMessage("ShowSureBoard")).gameObject;
        Button("clickOutCloseBtn", list, chose.CancelClickOut);
        chose.willSureBoard = Page("willSureBoard", detail, false);
        Button("sureBtn", chose.willSureBoard.transform, chose.ChoseSure);
        Button("sureCancelBtn", chose.willSureBoard.transform, chose.ChoseCancel);
        return chose;
    }
}
