/*
 * Unity calls these handlers when a collider enters or leaves this object's trigger.
 */
using UnityEngine;

public class LaolaFollowEdEnity : MonoBehaviour {

	public LaolaPlayer laola;
    void OnTriggerEnter(Collider collider){
    }

    void OnTriggerExit(Collider collider){
    }

}
