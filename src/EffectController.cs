using UnityEngine;

/// <summary>
/// The water's effects: the splash shown where a body enters water, and back to its pool.
/// </summary>
public class EffectController : MonoBehaviour
{
    public static EffectController instance;

    public GameObject waterEffect;

    private void Awake()
    {
        instance = this;
    }

    public GameObject WaterEffect()
    {
        return waterEffect;
    }

    public void ShowWaterEffect(Vector3 position, float scale)
    {
        waterEffect.transform.position = position;
        waterEffect.transform.localScale = Vector3.one * scale;
        waterEffect.SetActive(true);
    }

    public void BackPoolEffect(string pool, GameObject effect)
    {
        effect.SetActive(false);
    }
}
