using UnityEngine;

/// <summary>
/// A thing of the story's world: the row it presents, shown or hidden through its sprite.
/// </summary>
public class XObjectEntity : XEntity, IMapEntity
{
    public XEntityPresentation.RowData row;

    public GameObject node
    {
        get { return base.gameObject; }
    }

    public void PresentationToHide()
    {
        base.GetComponent<SpriteRenderer>().enabled = false;
    }

    public void PresentationToShow()
    {
        base.GetComponent<SpriteRenderer>().enabled = true;
    }
}
