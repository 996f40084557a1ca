/*
 * Singleton that, on Awake, consumes the raid level chosen in the home menu from PlayerPrefs and
 * serves it through GetAnimalAttackLevel. The key is deleted as soon as it is read, so the chosen
 * level applies to one scene load only. Most other members have empty bodies here.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnimalAttackManager : MonoBehaviour
{
    private static Dictionary<Wuping, int> wupingScoreMap = new Dictionary<Wuping, int>();
    public static AnimalAttackManager instance;

    private List<GameObject> animals = new List<GameObject>();

    private int attackStatus;

    private int thisAttackNum;

    private int attackAnimalNum;

    //动物准备攻击检测频率
    private float attackReadyCheckTime;

    private float attackMaxTime;

    //攻击持续的时间
    private float attackCurrentTime;

    private float loseWupingTime;

    private int animalAttackLevel;

    /// <summary>
    /// Returns 0 when no level was stored before this object woke.
    /// </summary>
    public int GetAnimalAttackLevel()
    {
        return this.animalAttackLevel;
    }

    private void Awake()
    {
        instance = this;
        // Runs as a coroutine so the log below can wait one frame after Awake.
        StartCoroutine(CheckStatusWhenAwake());
    }

    /// <summary>
    /// Takes the raid level chosen in the home menu, if one was, and reports it once the level is
    /// awake.
    /// </summary>
    private IEnumerator CheckStatusWhenAwake()
    {
        if (!PlayerPrefs.HasKey(AnimalAttackChose.AttackLevelKey))
        {
            // Without the key, animalAttackLevel keeps its default of 0.
            yield break;
        }
        this.animalAttackLevel = PlayerPrefs.GetInt(AnimalAttackChose.AttackLevelKey);
        // Deleting and saving the key right away means a later load sees no key, and the level
        // falls back to 0, unless the menu stores a new choice.
        PlayerPrefs.DeleteKey(AnimalAttackChose.AttackLevelKey);
        PlayerPrefs.Save();
        yield return null;
        Debug.Log("Animal raid at level " + this.animalAttackLevel);
    }

    //将动物的移动隐藏
    private void SetAnimalsHidden()
    {
    }

    //自动调用
    private void Update()
    {
    }

    //丢失物品
    private void LoseMyWuping()
    {
    }

    public void SetAttackAnimalNumLose()
    {
    }

    //结束动物攻击
    private void EndAnimalAttack()
    {

    }

    //检测动物便便
    private void CheckAnimalProduce()
    {
    }

    //动物来袭
    public void CheckComeAnimalAttack()
    {
      
    }

    //动物产生便便
    public void ProduceAnimalShit(bool isAnimalAttack, Vector3 targetPos)
    {
     
    }

    private bool inTask;

    public HideTaskOdinLevel5 level5;

    public int taskHurtNum;

    public void SetTaskHurtNumAdd()
    {
    }

    public void SnowWolfTaskInit(HideTaskOdinLevel5 lv)
    {
       
    }
}
