using System.Linq;
using UnityEngine;

/// <summary>
/// The part of the task manager that the home screen uses: the award badge and the mastery
/// level.
/// </summary>
public partial class TaskManager : MonoBehaviour
{
    public GameObject getAwardImage;

    public void ShowGetAwardImage(bool show)
    {
        this.getAwardImage.SetActive(show);
    }

    /// <summary>
    /// One level of mastery for each level that has stars.
    /// </summary>
    public int GetMasteryLevel()
    {
        return DBManager.instance.storys.Count(s => s > 0);
    }
}
