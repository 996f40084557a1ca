/*
 * One animal's placement in a level: its kind and position, with the home tag, name and roaming
 * range that go with it.
 */
using UnityEngine;

[Il2CppDummyDll.Token(Token = "0x200022C")]
public class AnimalMap : MonoBehaviour
{
    [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
    [Il2CppDummyDll.Token(Token = "0x40013D0")]
    public Wuping animal;
    [Il2CppDummyDll.FieldOffset(Offset = "0x14")]
    [Il2CppDummyDll.Token(Token = "0x40013D1")]
    public Vector3 pos;

    public string homeTag;

    /// <summary>
    /// Hides the inherited object name, so setting it leaves the GameObject's name unchanged.
    /// </summary>
    public string name;

    /// <summary>
    /// The range the animal roams, "-1" for none.
    /// </summary>
    public string circleRange;

    public GameObject findDistance;

    public AnimalMap()
    {
    }

    /// <summary>
    /// Leaves animal and findDistance at their defaults.
    /// </summary>
    public AnimalMap(string homeTag, string name, Vector3 pos, string circleRange)
    {
        this.homeTag = homeTag;
        this.name = name;
        this.pos = pos;
        this.circleRange = circleRange;
    }
}
