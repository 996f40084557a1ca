using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// An entity's look: the hand that holds what it carries; and the story's looks: a thing takes a
/// row (ID, name, tag, art and type data), the player's dressing is its equipment, and the Odin
/// server is the entity of that name. The story's guide points come through its commands.
/// </summary>
public class XEntityPresentation
{
    public Transform HandRoot;

    public class RowData
    {
        public int ID;

        public string Name = "";

        public string Tag = "";

        public string AssetDir = "";

        public string TypeData = "";
    }

    /// <summary>
    /// The story's queued commands and the screen point its guide shows.
    /// </summary>
    public class Command
    {
        public static Vector3 guidePoint;

        public List<PBCommand> commands = new List<PBCommand>();

        public static void GuideAt(Vector3 screenPoint)
        {
            guidePoint = screenPoint;
        }

        public void addCommands(PBCommand command)
        {
            this.commands.Add(command);
            Debug.Log("presentation command " + command.command);
        }
    }

    /// <summary>
    /// The thing presents the row: it takes the row's name, if any, and shows.
    /// </summary>
    public static void RequireOp(RowData row, XObjectEntity entity)
    {
        entity.row = row;
        if (row.Name.Length > 0)
        {
            entity.name = row.Name;
        }
        entity.PresentationToShow();
    }

    public static bool IsPlayerDressed(int id)
    {
        return GlobalVariables.Instance.equipDict.ContainsKey(id);
    }

    public static XEntity GetOdinServer()
    {
        return Object.FindObjectsOfType<XEntity>().FirstOrDefault(e => e.name == "odinServer");
    }
}
