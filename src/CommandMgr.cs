using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The story's commands: one run now is remembered for its entity (in PlayerPrefs, so a hint runs
/// once for good); one added waits in the queue for the entity to carry it out.
/// </summary>
public class CommandMgr
{
    public List<PBCommand> pending = new List<PBCommand>();

    public void ExecCommand(PBCommand command)
    {
        PlayerPrefs.SetInt("command_" + command.command + "_" + command.uid, 1);
        Debug.Log("command " + command.command + " " + command.uid);
    }

    public void AddCommand(PBCommand command)
    {
        this.pending.Add(command);
        Debug.Log("command queued " + command.command + " " + command.uid);
    }

    public bool HasExecuted(string command, long uid)
    {
        return PlayerPrefs.GetInt("command_" + command + "_" + uid, 0) == 1;
    }
}
