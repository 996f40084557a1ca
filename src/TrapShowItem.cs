using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// showingTime stays zero because Update and ShowTrapAnimals are empty.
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
    }

    public void ShowTrapAnimals(TrapShowing item,float showTime){
    }
}
