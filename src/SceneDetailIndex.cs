using Events.Data;
using UnityEngine.UI;

/// <summary>
/// A level's detail: its name and stars, the button that starts it and the choice of its raid level.
/// </summary>
public class SceneDetailIndex : BaseIndex
{
    public Text levelNameText;

    public Text starText;

    public int level;

    public AnimalAttackChose animalAttackChose;

    public void Init(int level)
    {
        this.level = level;
        this.animalAttackChose.Init(level);
        this.levelNameText.text = LangData.instance.GetStringByKey("level_" + level);
        this.starText.text = LangData.instance.GetStringByKey("star_" + DBManager.instance.storys[level]);
        this.OpenIndex();
    }

    public void StartLevel()
    {
        ToGameManager.instance.ToPlaceGame(this.level);
    }
}
