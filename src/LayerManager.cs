using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The player's layer: the throw layer while a throwing tool is in hand, else the normal one.
/// </summary>
public class LayerManager : MonoBehaviour
{
    public static LayerManager instance;

    private void Awake()
    {
        instance = this;
    }

    public void Change2ThrowLayer()
    {
        SceneManager.instance.player.layer = LayerMask.NameToLayer(Layers.ThrowStone);
    }

    public void ChangeNormalLayer()
    {
        SceneManager.instance.player.layer = LayerMask.NameToLayer("Default");
    }
}
