/*
 * One shared instance takes a transform, a tag table and an operation, whose only kind is Add.
 */
using UnityEngine;

/// <summary>
/// Tags on transforms.
/// </summary>
public class UnityTransVariable
{
    public enum OperateType
    {
        Add
    }

    public static UnityTransVariable instance = new UnityTransVariable();

    public void ChangeTransform(Transform transform, QHashtable tags, OperateType type)
    {
    }
}
