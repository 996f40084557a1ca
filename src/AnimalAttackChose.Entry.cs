using System.Collections;
using UnityEngine;

/// <summary>
/// The raid level's icons and texts, and the way into the level with the raid level chosen.
/// </summary>
public partial class AnimalAttackChose
{
    /// <summary>
    /// The raid level chosen on the sure board, which the level's AnimalAttackManager takes.
    /// </summary>
    public const string AttackLevelKey = "animalAttackLevel";

    /// <summary>
    /// Each level's icon is bright when it is the one chosen, and the chosen icon shows it.
    /// </summary>
    private void InitMyIconAndText()
    {
        for (int i = 0; i < this.attackIcons.Length; i++)
        {
            this.attackIcons[i].color = i == this.willChoseAttackLevel ? Color.white : new Color(0.5f, 0.5f, 0.5f, 1f);
            this.attackTexts[i].text = LangManager.GetNowLangText("attack_level_" + i);
        }
        this.choseShowIcon.sprite = this.attackIcons[this.willChoseAttackLevel].sprite;
    }

    /// <summary>
    /// Keeps the chosen raid level, then enters the level a frame later.
    /// </summary>
    private IEnumerator WaitLoadEntry()
    {
        this.attackLevel = this.willChoseAttackLevel;
        PlayerPrefs.SetInt(AttackLevelKey, this.attackLevel);
        PlayerPrefs.Save();
        yield return null;
        DBManager.instance.ToLevel(this.nowSceneLevel);
    }
}
