/*
 * Keeps, per DeyeTalkType, one or more groups of lines, and shows a randomly chosen available
 * group as timed pop-up talk from LaolaPlayer.instance. The table is built in a field initializer,
 * so ScriptIO and StoryPlayer.instance must be ready when the component is created. Most lines are
 * '#'-separated segments of script files, with the placeholder 小平 replaced by
 * StoryPlayer.instance.edName. Awake gives each group an availability entry of 1. LaolaTalk picks
 * among groups marked 1, shows the first line at once and each later line on a two-second
 * schedule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LaolaTalkEnity : MonoBehaviour
{
    /// <summary>
    /// Each value is an array of groups, and each group an array of lines shown in order.
    /// Split('#')[n] takes the nth segment counted from 0. A file with fewer segments throws
    /// IndexOutOfRangeException while the component is built. Every line reads and splits its file
    /// again. TYPE_BABY_ON_BACK passes the text through StringHelper.ReplaceData and splits on
    /// '&gt;' instead. A few entries hold literal lines or empty strings.
    /// </summary>
    private Dictionary<DeyeTalkType, string[][]> laolaTalks = new Dictionary<DeyeTalkType, string[][]>
    {
        {
            DeyeTalkType.TYPE_IN_WATER_TALK_WITH_LAOLA,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉脚本台词.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[3],
                    ScriptIO.ReadScript("老拉脚本台词.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[4],
                    ScriptIO.ReadScript("老拉脚本台词.txt").Replace("小平", StoryPlayer.instance.edName).Split('#')[5]
                }
            }
        },
        {
            DeyeTalkType.TYPE_OUT_WATER_TALK_WITH_LAOLA_ONCE,
            new string[][]
            {
                new string[] 
                {
                   "#◎◎上岸之后，我就可以继续捡拣着通往北方的路了。",
                   "#◎◎啊？没有其他上岸的路了啊……",
                   "#◎◎没法回去的话，我也没办法通过这宽广的海峡了吧。"
                }
            }
        },
        {
            DeyeTalkType.TYPE_OUT_WATER_TALK_WITH_LAOLA_OTHER,
            new string[][]
        {
            new string[]
            {
                ScriptIO.ReadScript("老拉脚本台词.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[6],
                ScriptIO.ReadScript("老拉脚本台词.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[7],
                ScriptIO.ReadScript("老拉脚本台词.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[8]
            }
        }
        },
        {
            DeyeTalkType.TYPE_A_LAOLA_HUNGRY,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[1],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[2],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[3]
                },
                new string[]
                {
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[7],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[8],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[9]
                }
            }
        },
        {
            DeyeTalkType.TYPE_B_LAOLA_EAT_FOOD,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[4],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[5],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[6]
                }
            }
        },
        {
            DeyeTalkType.TYPE_A_LAOLA_DRINKABLE,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[10],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[11],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[12]
                }
            }
        },
        {
            DeyeTalkType.TYPE_B_LAOLA_EAT_WATER_WATCHING,
            new string[][]
            {
                new string[] 
                {
                   ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[13],
                }
            }
        },
        {
            DeyeTalkType.TYPE_BABY_ON_BACK,
            new string[][]
            {
                new string[]
                {
                    StringHelper.ReplaceData(ScriptIO.ReadScript("老拉脚本台词.txt"), StoryPlayer.instance.edName).Split('>')[10],
                    StringHelper.ReplaceData(ScriptIO.ReadScript("老拉脚本台词.txt"), StoryPlayer.instance.edName).Split('>')[11],
                    StringHelper.ReplaceData(ScriptIO.ReadScript("老拉脚本台词.txt"), StoryPlayer.instance.edName).Split('>')[12]
                }
            }
        },
        {
            DeyeTalkType.TYPE_BABY_ON_BACK_WHEN_READ,
            new string[][]
            {
                new string[] 
                {
                   ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[23]
                }
            }
        },
        {
            DeyeTalkType.TYPE_AFTER_ASK_LAOLA_GAME,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[18],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[19],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[20],
                }
            }
        },
        {
            DeyeTalkType.TYPE_AFTER_ASK_LAOLA_BAIDU,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[19],
                    ScriptIO.ReadScript("老拉饥饿渴水.txt").Replace("小平",StoryPlayer.instance.edName).Split('#')[20],
                }
            }
        },
        {
            DeyeTalkType.TYPE_B_LAOLA_XIAQI_DESC,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉对话.txt").Split('#')[23],
                    ScriptIO.ReadScript("老拉对话.txt").Split('#')[25],
                }
            }
        },
        {
            DeyeTalkType.TYPE_B_LAOLA_HYSP_DESC,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉对话.txt").Split('#')[383],
                    ScriptIO.ReadScript("老拉对话.txt").Split('#')[384]
                }
            }
        },
        {
            DeyeTalkType.TYPE_FOLLOW,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("bat_终章2_LAOLA外部探索.txt").Split('#')[0],
                    ScriptIO.ReadScript("bat_终章2_LAOLA外部探索.txt").Split('#')[1],
                }
            }
        },
        {
            DeyeTalkType.TYPE_AFTER_ASK_LAOLA_KUN_GAME_CHUANGJIAN,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉探索-图库.txt").Split('#')[13],
                    ScriptIO.ReadScript("老拉探索-图库.txt").Split('#')[14],
                }
            }
        },
        {
            DeyeTalkType.TYPE_AFTER_ASK_LAOLA_KUN_GAME_KUNKUNWAN,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉探索-图库.txt").Split('#')[29],
                }
            }
        },
        {
            DeyeTalkType.TYPE_AFTER_ASK_LAOLA_KUN_GAME_QIANLIJING,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉探索-图库.txt").Split('#')[34],
                }
            }
        },
        {
            DeyeTalkType.TPTE_AFTER_ASK_LAOLA_GAME,
            new string[][]
            {
                new string[]
                {
                    "",""
                }
            }
        },
        {
            DeyeTalkType.TYPE_B_LAOLA_GROW_WATER,
            new string[][]
            {
                new string[]
                {
                    "",
                    ""
                }
            }
        },
        {
            DeyeTalkType.TYPE_B_LAOLA_FOUND_HOME,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉脚本台词-全.txt").Split('#')[50],
                }
            }
        },
        {
            DeyeTalkType.TYPE_B_LAOLA_FOUND_BaBa,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉脚本台词-全.txt").Split('#')[147],
                }
            }
        },
        {
            DeyeTalkType.TYPE_B_LAOLA_NOT_FOUND,
            new string[][]
            {
                new string[]
                {
                    ScriptIO.ReadScript("老拉脚本台词-全.txt").Split('#')[148],
                }
            }
        },
        {
            DeyeTalkType.TYPE_LOSE_RAN_TALK_WITH_LAOLA,
            new string[][]
            {
                new string[]
                {
                    "绒绒……",
              
                }
            }
        }
    };

    private int count;

    /// <summary>
    /// One list per talk type with a 1 for each of its groups; LaolaTalk only picks groups whose
    /// entry is 1.
    /// </summary>
    private Dictionary<DeyeTalkType, List<int>> hasTalks = new Dictionary<DeyeTalkType, List<int>>();

    private void Awake()
    {
        // Every type gets a list as long as its group count: two entries for TYPE_A_LAOLA_HUNGRY
        // and one for each other type.
        foreach (KeyValuePair<DeyeTalkType, string[][]> keyValue in this.laolaTalks)
        {
            // Keys are unique within a Dictionary, so when built from this table the check never
            // skips a type.
            if (!this.hasTalks.ContainsKey(keyValue.Key))
            {
                List<int> available = new List<int>();
                for (int i = 0; i < keyValue.Value.Length; i++)
                {
                    available.Add(1);
                }
                this.hasTalks.Add(keyValue.Key, available);
            }
        }
    }

    public void LaolaTalk(DeyeTalkType talkType)
    {
        // Collects the indices of groups still marked 1; freeCount always ends equal to
        // freeGroups.Count.
        List<int> freeGroups = new List<int>();
        int group = 0;
        int freeCount = 0;
        // A type absent from hasTalks throws KeyNotFoundException here, so calls must come after
        // Awake.
        for (int i = 0; i < this.hasTalks[talkType].Count; i++)
        {
            if (this.hasTalks[talkType][i] == 1)
            {
                freeGroups.Add(i);
                freeCount++;
            }
        }
        // If no group is marked 1, the call shows nothing.
        if (freeCount != 0)
        {
            if (freeGroups.Count == 1)
            {
                group = freeGroups[0];
            }
            else
            {
                // Random.Range with int bounds excludes the upper bound, so each free index can be
                // picked: with 2 free groups it returns 0 or 1.
                group = freeGroups[UnityEngine.Random.Range(0, freeGroups.Count)];
            }
            string[] lines = this.laolaTalks[talkType][group];
            // StartPopTalk is started as a coroutine on this component, not on DialogManager.
            StartCoroutine(DialogManager.Instance.StartPopTalk(new PopTalkInfo
            {
                sayInfo = lines[0],
                lastTime = 2f,
                autoEnd = true,
                speaker = LaolaPlayer.instance
            }));
            for (int j = 1; j < lines.Length; j++)
            {
                // Each later line waits in its own coroutine on this component; deactivating or
                // destroying the object cancels lines still waiting. A one-line group schedules
                // nothing here.
                StartCoroutine(StartLaolaTask(lines[j], (j + 1) * 2f));
            }
        }
    }

    private IEnumerator StartLaolaTask(string text, float waitTime)
    {
        // Real-time waiting ignores Time.timeScale, so the schedule holds even with timeScale at
        // 0.
        yield return new WaitForSecondsRealtime(waitTime);
        StartCoroutine(DialogManager.Instance.StartPopTalk(new PopTalkInfo
        {
            sayInfo = text,
            lastTime = 2f,
            autoEnd = true,
            speaker = LaolaPlayer.instance
        }));
    }
}
