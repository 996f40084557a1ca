/*
 * Moves a ghost sprite in two modes. While ghostShow is true it aims its up axis at diePosition
 * and moves toward it at 5 units per second. When showTime runs out or the ghost arrives, it calls
 * ChangePosition, which spawns a hide entity and disables the component after three spawns.
 * Otherwise it glides toward changePosition at 3 units per second, waits 4 seconds after each
 * arrival, and now and then fades in one of two moving sounds. InitPosition sets the starting
 * point and target, and PlayTheSound fades each clip in from silence.
 */
using System;
using UnityEngine;

public class HideTaskOdinLevel6GhostEnity : MonoBehaviour
{
 public  SpriteRenderer ghostRender;
       private float speed = 5f;
        private float changeTime;
        private Vector3 changePosition;
        private bool ghostShow;
        private float showTime;
        /// <summary>
        /// Counts spawns from ChangePosition; at 3 the component disables itself.
        /// </summary>
        private int cutTiliCount = 0;
        private Vector3 diePosition;
        private bool willDie = false;
        public GameObject jianObj;
        public AudioSource ghostAudio;
        public AudioClip ghostDieClip, ghostComeClip,ghostMove1Clip,ghostMove2Clip;
        /// <summary>
        /// Stamped with the current time on each moving frame, so ambient sounds wait until 4
        /// seconds after the ghost stops.
        /// </summary>
        float soundFrozenTime;
        private void Update()
        {
            if (ghostShow == true)
            {
                // When the sign of the rotation's y component already matches the target's side,
                // only the up axis is re-aimed; otherwise flipX is set to face the target.
                if (diePosition.x <= base.transform.position.x && base.transform.rotation.y < 0f)
                {
                    base.transform.up = ((diePosition - base.transform.position).normalized);
                }
                else if (diePosition.x >= base.transform.position.x && base.transform.rotation.y > 0f)
                {
                    base.transform.up = ((diePosition - base.transform.position).normalized);
                }
                else if (diePosition.x > base.transform.position.x)
                {
                    ghostRender.flipX = false;
                    base.transform.up = ((diePosition - base.transform.position).normalized);
                }
                else
                {
                    ghostRender.flipX = true;
                    base.transform.up = ((diePosition - base.transform.position).normalized);
                }
                if (ghostShow == true)
                {
                    showTime -= Time.deltaTime;
                    // Once showTime is 0 or less, ChangePosition is called on every frame this
                    // branch runs.
                    if (showTime <= 0f)
                    {
                        willDie = true;
                        ChangePosition();
                    }
                    // Assigning the Vector2 result sets z to 0; at 60 frames per second a step is
                    // about 0.083 units.
                    base.transform.position = Vector2.MoveTowards(base.transform.position, diePosition, Time.deltaTime * speed);
                    // Exact equality works because MoveTowards returns the target itself once it
                    // is within one step.
                    if (base.transform.position.x == diePosition.x && base.transform.position.y == diePosition.y)
                    {
                        ghostShow = false;
                        ChangePosition();
                    }
                }
            }
            else
            {
                // Range(1, 100) on ints gives 1 to 99, so a sound starts on about 1 frame in 99,
                // and each clip is picked with odds of about 50 in 99 and 49 in 99.
                if (Time.time - soundFrozenTime >= 4f && UnityEngine.Random.Range(1, 100) <= 1 && !ghostAudio.isPlaying)
                {
                    if (UnityEngine.Random.Range(1, 100) <= 50)
                    {
                        PlayTheSound(ghostMove1Clip, 2f);
                    }
                    else
                    {
                        PlayTheSound(ghostMove2Clip, 1f);
                    }
                }
                if (changeTime > 0f)
                {
                    changeTime -= Time.deltaTime;
                }
                if (base.transform.position != changePosition && changeTime <= 0f)
                {
                    if (changePosition.x <= base.transform.position.x)
                    {
                        ghostRender.flipX = true;
                    }
                    else
                    {
                        ghostRender.flipX = false;
                    }
                    base.transform.position = Vector2.MoveTowards(base.transform.position, changePosition, Time.deltaTime * 3f);
                    if (base.transform.position.x == changePosition.x && base.transform.position.y == changePosition.y)
                    {
                        PlayTheSound(ghostComeClip, 0.5f);
                        // Holds the ghost in place for 4 seconds before it can move to a new
                        // changePosition.
                        changeTime = 4f;
                    }
                    else
                    {
                        soundFrozenTime = Time.time;
                    }
                }
            }
        }
        private void ChangePosition()
        {
            if(cutTiliCount == 3)
            {
                this.enabled = false;
                return;
            }
            // Float Range includes both ends, so x lies in [-1.8, -1.1] and y in [-1.8, 1.8].
            changePosition = new Vector3(UnityEngine.Random.Range(-1.8f, -1.1f), UnityEngine.Random.Range(-1.8f, 1.8f), 0f);
            Singleton<XEntityMgr>.Instance.InitHideEntity("Ghost Task 6", changePosition, "hide", 0, false, true);
            cutTiliCount++;
        }
        /// <summary>
        /// The ghost starts at (0, 7) with the origin as its target; changeTime begins at 0, so at
        /// 3 units per second it reaches the origin in about 2.3 seconds and plays the arrival
        /// sound.
        /// </summary>
        public void InitPosition()
        {
            ghostShow = false;
            showTime = 4f;
            base.transform.position = new Vector2(0f, 7f);
            changePosition = new Vector3(0f, 0f, 0f);
        }
       
        /// <summary>
        /// Starts the clip at volume 0 and tweens it to 1 over time seconds; it does nothing if no
        /// AudioSource is assigned.
        /// </summary>
        private void PlayTheSound(AudioClip clip,float time)
        {
            if(ghostAudio != null)
            {
                ghostAudio.clip = clip;
                ghostAudio.volume = 0.0f;
                ghostAudio.Play();
                iTween.AudioTo(this.ghostAudio.gameObject, iTween.Hash(new object[]
{
    "volume",
    1,
    "time",
    time
}));
            }
        }
}
