/*
 * When the player touches a sign, it runs HintEnity6Fire if allowed, destroys the sign's root map
 * entity and reports the pickup to lightingTask.
 */
using UnityEngine;

public class HideTaskOdinLevel7LightingTaskSign : MonoBehaviour
{
    public HideTaskOdinLevel7LightingTask lightingTask;
    private void OnTriggerEnter(Collider collider)
    {
        if(collider.gameObject.tag == "Player")
        {
            XEntity player = collider.gameObject.GetComponent<XEntity>();
            if (player.CanUserCommand("HintEnity6Fire"))
            {
                Singleton<CommandMgr>.Instance.ExecCommand(new PBCommand
                {
                    command = "HintEnity6Fire",
                    uid = player.uid
                });
            }
            MapManager.Instance.DestroyMapEntity(transform.root.gameObject);
            // Reported even when the command is not allowed, so every touch counts as a pickup.
            lightingTask.AddSign();
        }
    }
}
