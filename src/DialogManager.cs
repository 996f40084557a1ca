using UnityEngine;

/// <summary>
/// The level's dialogs: the material view of each difficulty.
/// </summary>
public partial class DialogManager : MonoBehaviour
{
    public static DialogManager instance;

    public DiaCailiaoView diaCailiaoViewEasy;

    public DiaCailiaoView diaCailiaoViewMid;

    public DiaCailiaoView diaCailiaoViewNormal;

    public DiaCailiaoView diaCailiaoViewHard;

    private void Awake()
    {
        instance = this;
    }
}
