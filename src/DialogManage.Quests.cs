/// <summary>
/// The story's dialogs: a dialog by id shows its text (the language's "dialog_ID") as a toast until
/// it is ended or its time is up; the chat's father lines show as toasts too.
/// </summary>
public partial class DialogManage
{
    public int showingDialog = -1;

    public void GetDialog(int id, GlobalVariables.dialogBelongType type)
    {
        this.showingDialog = id;
        TestToast.Show(LanguageManager.GetName("dialog_" + id), 3f);
    }

    /// <summary>
    /// Ends the dialog if it is the one showing.
    /// </summary>
    public void ForceEndDialogShow(int id)
    {
        if (this.showingDialog == id)
        {
            this.showingDialog = -1;
            if (TestToast.instance != null)
            {
                TestToast.instance.gameObject.SetActive(false);
            }
        }
    }

    public void SetDialogShowIntervalByChatFather(string text, float interval)
    {
        TestToast.Show(text, interval);
    }
}
