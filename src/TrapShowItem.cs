/*
 * Fills and times one trap row. ShowTrapAnimals sets the timer and the trap icon, finds the trap
 * position nearest door1, sums each animal's catches over all positions, then shows up to three
 * animal icons. Update counts the timer down and hides the row at zero.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A row of the trap strip: a trap kind's icon, how far its nearest trap is, and the first three
/// things its traps caught; it shows for its time, then hides.
/// </summary>
public class TrapShowItem : MonoBehaviour
{
    public Image trapIcon;
    public Text distanceText;

    public Image animalIcon1;
    public Image animalIcon2;
    public Image animalIcon3;

    public Image[] allImages;
    float showingTime;
    void Update()
    {
        showingTime -= Time.deltaTime;
        if (showingTime <= 0f)
        {
            gameObject.SetActive(false);
        }
    }

    public void ShowTrap(TrapShowing item)
    {
        ShowTrapAnimals(item, 4.2f);
    }

    public void ShowTrapAnimals(TrapShowing item,float showTime){
        showingTime = showTime;
        trapIcon.sprite = SpriteCache.Instance.LoadIconSprite(item.trapType.icon);
        Vector3 player = GameManager.instance.door1.transform.position;
        // Resetting before summing stops repeated calls from adding up. With no positions,
        // distance stays float.MaxValue.
        item.distance = float.MaxValue;
        item.animals.Clear();
        foreach (TrapShowing.TrapShowPosAndNum pos in item.posAndNum)
        {
            item.distance = Mathf.Min(item.distance, Vector3.Distance(pos.pos, player));
            foreach (var ani in pos.anis)
            {
                // A new animal leaves count at 0, so catches of 2 and 3 at two traps total 5.
                item.animals.TryGetValue(ani.Key, out int count);
                item.animals[ani.Key] = count + ani.Value;
            }
        }
        distanceText.text = Mathf.RoundToInt(item.distance) + "m";
        Image[] icons = { animalIcon1, animalIcon2, animalIcon3 };
        int i = 0;
        // Only the first three entries, in the dictionary's own order, get icons.
        foreach (var ani in item.animals)
        {
            if (i < icons.Length)
            {
                icons[i].sprite = SpriteCache.Instance.LoadIconSprite(ani.Key.icon);
                icons[i].gameObject.SetActive(true);
                i++;
            }
        }
        // i continues from the icons already filled, so with one animal, icons two and three are
        // hidden.
        for (; i < icons.Length; i++)
        {
            icons[i].gameObject.SetActive(false);
        }
        // Activating the row lets Update run and count showingTime down.
        gameObject.SetActive(true);
    }
}
