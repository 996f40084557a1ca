/*
 * MonoBehaviour with a static instance field and per-object state for following, walking direction
 * and speed, facing, water entry, hurt count and a delayed disable. Its Unity callbacks and plain
 * methods have empty bodies, and its two coroutines each yield one frame and end.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;
using System.Collections.Generic;

public class LaolaFalsePlayer : MonoBehaviour
{
    public static LaolaFalsePlayer instance;

    PeoplePlayer edPlayer;

    Animator anim;

    bool followEd = true;

    bool initEnd = false;

    float countTimeMax;

    float countTime;

	bool walkFollowTarget;

	Vector3 walkTargetPosition;

	float moveX=0;
	float moveY=0;
	float walkSpeed=2f;
	bool faceRight = true;
    public List<int> lastSeaEnterHashCode;
    bool intoWater;

    public SpriteRenderer shadow;

    public SpriteRenderer[] buttomLegs;

    public GameObject enterWaterFollower;

    public PeopleSound peopleSound;
    public bool canMove = true;
    void Awake ()
    {
    }
    /// <summary>
    /// When started with StartCoroutine, this waits one frame and then ends.
    /// </summary>
    IEnumerator InitParam()
    {
        yield return null;
    }
	void FixedUpdate ()
	{
    }
    void CountMoveXY()
	{
    }
	void SetFaceRight(bool face){
    }

	public void OutWater ()
	{
    }

	public void EnterWater ()
	{
    }

	void ToIdle(){
	}

	void ToRun(){
	}

	public void ToBeHurt(){
    }

    Rigidbody rigidBody;
    public Transform mousePoint;
    int hurtNum;
    bool startDisable;
    float startDisableTime;
    void LaolaDisable(){
    }
    /// <summary>
    /// Like InitParam, this yields a single frame and finishes.
    /// </summary>
    IEnumerator StandUp(){
        yield return null;
    }


    public SpriteRenderer[] allRenders;
}
