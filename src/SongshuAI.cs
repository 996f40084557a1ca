/*
 * Runs a creature that reads moveX and moveY, faces its direction of travel and toggles the
 * animator's "run" flag, and every sixth frame re-syncs its depth, its warning circle and a
 * tree-top marker. When a Player-tagged collider named "yujingCircle" enters its trigger, it sets
 * isDanger, hides the shadow and starts a five-second timer. If the danger is still on when the
 * timer ends, it sets upTree and hides the body and shadow, and from then on trigger events are
 * ignored. Position changes only in danger, through ToMove. BeDie, BeActive and BeHidden clear
 * these flags and show the body again.
 */
using System.Collections;
using UnityEngine;

public class SongshuAI : BaseAI
{
	public Animator anim;

	public Vector3 homePosition;

	private float idleWalkTime = 0.0f;
		
	public float speed;

	/// <summary>
	/// These are per-second rates. ToMove copies one of them into speed and scales it by
	/// Time.deltaTime, so at 1.6, a 0.02 s step and moveX 1, x grows by 0.032.
	/// </summary>
	float speedNormal = 1f;
	float speedDanger = 1.6f;

	bool faceRight = true;

	public SphereCollider yujingCircle;

	AudioSource audioSource;

	/// <summary>
	/// Once this is true, both trigger handlers return early, so only BeDie, BeActive or BeHidden
	/// clear it.
	/// </summary>
	public bool upTree = false;

	public Transform songshuBody, shadowBody;
	public SpriteRenderer shadowSprite;

	public Transform treeTopTran;

	void SysSpritePos()
	{
		var oldpos = transform.position;
		oldpos.z = GameConst.GetPlayerZPos(transform.position);
		transform.position = oldpos;

		oldpos = yujingCircle.transform.position;
		// The circle's depth is computed from the creature's position, not its own, and sits 1
		// below it.
		oldpos.z = GameConst.GetPlayerZPos(transform.position) - 1f;
		yujingCircle.transform.position = oldpos;

		treeTopTran.position = songshuBody.position;
	}
	
	private void Awake()
	{
	}

	void FixedUpdate()
	{

		// Time.frameCount counts rendered frames, so every fixed step that falls in such a frame
		// passes this check.
		if (Time.frameCount % 6 == 0)
		{
			if (shadowSprite.enabled == false)
	        {
	            shadowSprite.enabled = true;
	        }

		    SysSpritePos();
		}

		if (isDanger == false)
		{
			if (moveX == 0 && moveY == 0)
			{
				ToIdle();

			}

			// While not in danger, input only sets facing and animation; the creature does not
			// move here.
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

		idleWalkTime = UnityEngine.Random.Range(5.0f, 10f);
	}

	void ToRun()
	{
		anim.SetBool("run", true);
	}

	void DangerWalk()
	{
		ToMove();
	}

	/// <summary>
	/// Counts idleWalkTime down. Once it drops below zero, it rerolls 5–10 s and sends MoveTo a
	/// point up to 30 units from home on x and y, keeping home's z.
	/// </summary>
	void IdleWalk()
	{
		if (isCatched == true)
		{
			return;
		}

		if (isDanger == false)
		{
			idleWalkTime -= Time.deltaTime;
			if (idleWalkTime < 0)
			{
				idleWalkTime = UnityEngine.Random.Range(5.0f, 10f);

				Vector3 targetPos = new Vector3(homePosition.x + UnityEngine.Random.Range(-30f, 30f), homePosition.y + UnityEngine.Random.Range(-30f, 30f), homePosition.z);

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

		// Each bound is checked only in the direction of travel, so a creature past a bound can
		// still step back. Any failed check drops the whole step, y included.
		if (moveX > 0 && pos.x > GameConst.WetlandPlayerFarMaxX)
		{
		    return;
		}

		if(moveX < 0 && pos.x < GameConst.WetlandPlayerFarMinX)
		{
		    return;
		}

		if(moveY > 0 && pos.y > GameConst.WetlandPlayerFarMaxY)
		{
		    return;
		}

		if(moveY < 0 && pos.y < GameConst.WetlandPlayerFarMinY)
		{
		    return;
		}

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
			if (upTree == true)
			{
				return;
			}

		    if (shadowSprite.enabled == true)
		    {
		        shadowSprite.enabled = false;
		    }
		    
			this.isDanger = true;

		    StartCoroutine(UpTreeMustHidden());
		}
	}

	void OnTriggerExit(Collider collider)
	{
		if (collider.tag == Tags.Player && collider.name == "yujingCircle")
		{
			if (upTree == true)
			{
				return;
			}

		    if (shadowSprite.enabled == false)
		    {
		        shadowSprite.enabled = true;
		    }
		    
			this.isDanger = false;
		}
	}

	public override void BeDanger()
	{
		isDanger = true;

		speed = speedDanger;
	}

    /// <summary>
    /// If the creature is caught within the five seconds, the hiding is skipped; an exit that
    /// cleared isDanger also keeps the body visible.
    /// </summary>
    IEnumerator UpTreeMustHidden()
    {
        yield return new WaitForSeconds(5f);

        if (this.isCatched == true)
        {
            yield break;
        }
        
        if (isDanger == true)
        {
            upTree = true;
            
            songshuBody.gameObject.SetActive(false);
            shadowBody.gameObject.SetActive(false);
        }
    }
	
	/// <summary>
	/// Does nothing while the creature is caught. Otherwise it undoes the tree hiding and returns
	/// the creature to homePosition.
	/// </summary>
	public override void BeDie(int dieType)
	{
		
		if (this.isCatched == true)
		{
			return;
		}

		upTree = false;
		isDanger = false;
		
		songshuBody.gameObject.SetActive(true);
		shadowBody.gameObject.SetActive(true);

        transform.position = homePosition;

	}
	
	public override void BeCatch()
	{
		base.BeCatch();
	}


	/// <summary>
	/// Stores the new home without moving there, unlike BeHidden, which moves to the stored home.
	/// </summary>
	public override void BeActive(Vector3 homePos)
	{
		isCatched = false;
		isDanger = false;

		upTree = false;
	
		homePosition = homePos;
			
		songshuBody.gameObject.SetActive(true);
		shadowBody.gameObject.SetActive(true);


	}

	public override void BeHidden()
	{
		isCatched = false;
		isDanger = false;

		upTree = false;
		
		songshuBody.gameObject.SetActive(true);
		shadowBody.gameObject.SetActive(true);

        transform.position = homePosition;

		
	}


}
