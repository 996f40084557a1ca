/*
 * Moves a creature in both states. With input and no danger, it walks at speedNormal. With no
 * input, it plays idle and every 5–10 s sends MoveTo a random point near home. Entering a
 * Player-tagged "yujingCircle" trigger sets isDanger and leaving clears it; while set, it walks at
 * speedDanger. Every accepted step is kept within GameConst.PlayerFarMin/Max and gets its z from
 * GetPlayerZPos.
 */
using UnityEngine;

public class TuboshuAI : BaseAI
{
	public Animator anim;

	public Vector3 homePosition;

	/// <summary>
	/// Because this starts at 0, the first idle step takes it below zero and triggers MoveTo at
	/// once.
	/// </summary>
	private float idleWalkTime = 0.0f;
		
	public float speed;

	float speedNormal = 1f;
	float speedDanger = 1.6f;

	bool faceRight = true;


	public SphereCollider yujingCircle;

	AudioSource audioSource;

	private void Awake()
	{
	}

	void FixedUpdate()
	{
		if (isDanger == false)
		{
			if (moveX == 0 && moveY == 0)
			{
				ToIdle();

				IdleWalk();
			}

			if (moveX != 0 || moveY != 0)
			{
				state = RunState.Normal;

				if (moveX > 0)
				{
					SetFaceRight(true);
				}
				else if (moveX < 0)
				{
					SetFaceRight(false);
				}
				
				ToRun();
				
				ToMove();
			}

		}
		else
		{
			DangerWalk();
		}
	}

	public void ToIdle()
	{
		anim.SetBool("run", false);
	}

	void ToRun()
	{
		anim.SetBool("run", true);
	}

	void DangerWalk()
	{
		ToMove();
	}

	void IdleWalk()
	{
		if (isDanger == false)
		{
			idleWalkTime -= Time.deltaTime;
			// For example, 0.4 s left at a 0.02 s step reaches zero after 20 idle steps, then the
			// timer is rerolled to 5–10 s.
			if (idleWalkTime < 0)
			{
				idleWalkTime = UnityEngine.Random.Range(5.0f, 10f);

				Vector3 targetPos = new Vector3(homePosition.x + Random.Range(-30f, 30f), homePosition.y + Random.Range(-30f, 30f), homePosition.z);

				if (targetPos.x > transform.position.x)
				{
					SetFaceRight(true);
				}
				else
				{
					SetFaceRight(false);
				}

				this.MoveTo(targetPos, 10f);
			}
		}
	}

	void ToMove()
	{
		if (isDanger == false)
		{
			state = RunState.Normal;
			speed = speedNormal;
		}
		else
		{
			state = RunState.Run;
			speed = speedDanger;
		}
		
		float step = Time.deltaTime * speed;

		Vector3 pos = transform.position;
		pos.x += moveX * step;
		pos.y += moveY * step;


		// A bound is tested only along the direction of travel. Failing it drops the step on both
		// axes.
		if (moveX > 0 && pos.x > GameConst.PlayerFarMaxX)
		{
			return;
		}

		if(moveX < 0 && pos.x < GameConst.PlayerFarMinX)
		{
			return;
		}

		if(moveY > 0 && pos.y > GameConst.PlayerFarMaxY)
		{
			return;
		}

		if(moveY < 0 && pos.y < GameConst.PlayerFarMinY)
		{
			return;
		}

		// Depth is recomputed from the new x and y, so it is only updated when a step is accepted.
		pos.z = GameConst.GetPlayerZPos(pos);

		transform.position = pos;
	}

	public void SetFaceRight(bool right)
	{
		faceRight = right;
		transform.localScale = right ? Vector3.one : new Vector3(-1, 1, 1);
	}

	public override void SetGone()
	{
		base.SetGone();

		gameObject.SetActive(false);
	}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == Tags.Player && collider.name == "yujingCircle")
		{
			this.isDanger = true;
		}
	}

	void OnTriggerExit(Collider collider)
	{
		if (collider.tag == Tags.Player && collider.name == "yujingCircle")
		{
			this.isDanger = false;
		}
	}

	public override void BeDanger()
	{
		isDanger = true;

		speed = speedDanger;
	}

	
	/// <summary>
	/// Clears danger and returns the creature to homePosition.
	/// </summary>
	public override void BeDie(int dieType)
	{
		
		isDanger = false;

        transform.position = homePosition;

	}
	
	public override void BeCatch()
	{
		base.BeCatch();
	}


	/// <summary>
	/// Stores the home but does not move there; BeHidden later moves to it.
	/// </summary>
	public override void BeActive(Vector3 homePos)
	{
		isCatched = false;
		isDanger = false;

		homePosition = homePos;
			

	}

	public override void BeHidden()
	{
		isCatched = false;
		isDanger = false;

		transform.position = homePosition;

	}



}
