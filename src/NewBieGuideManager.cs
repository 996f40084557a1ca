using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The new player's guide: a key guide, by id, waits (status true) until the player reaches it;
/// then the guide point shows over the screen with its dim backing.
/// </summary>
public class NewBieGuideManager : MonoBehaviour
{
    public static NewBieGuideManager instance;

    public int[] keyGuideIds;

    public GameObject guidePointObj;

    public Dictionary<int, KeyGuideCls> houseKeyGuideMap = new Dictionary<int, KeyGuideCls>();

    public GameObject houseKeyGuideChildObj;

    private void Awake()
    {
        instance = this;
    }

    public void CheckKeyGuide(int id)
    {
        KeyGuideCls guide;
        if (this.houseKeyGuideMap.TryGetValue(id, out guide) && guide.status)
        {
            guide.status = false;
            this.guidePointObj.SetActive(true);
            this.guidePointObj.transform.Find("NewGuideBack").gameObject.SetActive(true);
        }
    }
}
