/*
 * One row of a user list for password resets. `SetInfo` fills in the texts and arms the row, and
 * `DoResetPass` sends a single reset request with the uid while storing the user name on
 * `UserPassResetIndex`. `SetNoInfo` blanks and disarms the row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UserPassResetItem : MonoBehaviour
{
    public Text userNameText;

    public Text nickNameText;

    public Text dateText;

    public Text resetBtnText;

    private bool canReset;

    private int uid;

    private string user;

    public void SetInfo(ListUserInfo info)
    {
        this.uid = info.uid;
        this.user = info.user;
        this.userNameText.text = info.user;
        this.nickNameText.text = info.nickname;
        // Keeps the first 16 characters of the register time; Substring throws
        // ArgumentOutOfRangeException on a shorter string.
        this.dateText.text = info.registertime.Substring(0, 16);
        this.canReset = true;
        UserPassResetIndex.instance.disXy = 85;
    }

    public void DoResetPass()
    {
        // canReset allows one request per SetInfo call, so repeated clicks don't resend.
        if (this.canReset)
        {
            this.canReset = false;
            Dictionary<string, object> args = new Dictionary<string, object>();
            args.Add("uid", this.uid);
            UserPassResetIndex.instance.testUser = this.user;
            APIClient.instance.ResetPass(args);
        }
    }

    public void SetNoInfo()
    {
        this.userNameText.text = "";
        this.nickNameText.text = "";
        this.dateText.text = "";
        this.canReset = false;
    }
}
