/*
 * Manages a staged task object. BeShow places, scales and parents it into the NPC's current room,
 * sets up sorting and locks it. InitDoingState moves through the stages by doingNum: it swaps
 * taskObjs, adds the lighting minigame at stage 2 and fades the instrument in at stage 3.
 * FinishTask shows the last task object and changes state.
 */
using UnityEngine;

public class HideTaskOdinLevel7 : BaseWupi
{
    public SpriteRenderer signRender;
    public int doingNum;
    public GameObject[] taskObjs;
    public SpriteRenderer suqinRender;
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        // Position and scale are set before base.BeShow runs.
        base.gameObject.transform.position = pos;
        base.transform.localScale = Vector3.one * scal;
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        base.gameObject.transform.parent = base.myWordNpc.currRoom();
        sortLayer.setHanliZaodao(transform.gameObject);
        InitUndoState();
    }
    private void InitUndoState()
    {
        this.isLock = true;
    }
    private void InitDoingState()
    {
        // taskObjs needs at least doingNum + 1 entries, so 3 for stage 2.
        if(doingNum == 1)
        {
            taskObjs[doingNum - 1].SetActive(false);
            taskObjs[doingNum].SetActive(true);
        }
        else if(doingNum == 2)
        {
            taskObjs[doingNum - 1].SetActive(false);
            taskObjs[doingNum].SetActive(true);
            // The added component's Start later sets doingNum to 99, which no stage here handles.
            base.gameObject.AddComponent<HideTaskOdinLevel7LightingTask>();
        }
        else if(doingNum == 3)
        {
            // Alpha 0 is set before enabling, so the renderer fades in over 2 seconds instead of
            // appearing at full opacity.
            suqinRender.color = new Color(1f,1f,1f,0f);
            suqinRender.enabled = true;
            iTween.FadeTo(suqinRender.gameObject, iTween.Hash(new object[]
{
        "amount",
        1,
        "time",
        2f
}));
        }
    }

    private void InitDoneState()
    {
        taskObjs[2].SetActive(true);
    }

    public void FinishTask()
    {
        InitDoneState();
        WupingChangeState(-1);
    }
}
