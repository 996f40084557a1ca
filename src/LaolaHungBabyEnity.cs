/*
 * Trigger enter and exit callbacks, with a buttons object wired in the Inspector.
 */
using UnityEngine;

using Spine.Unity;
public class LaolaHungBabyEnity : MonoBehaviour {


    public GameObject buttons;


    void OnTriggerEnter(Collider collider){
    }

    void OnTriggerExit(Collider collider){
    }
}
