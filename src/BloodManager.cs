/*
 * Plays a blood-splash effect. ShowBlood resets the state and turns the effect on. Update then
 * shows one more blood image every 0.05 seconds and tilts the container by a random angle between
 * -5 and 5 degrees.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BloodManager : MonoBehaviour
{
    public static BloodManager instance;

    public GameObject bloodObjs;

    public Image[] bloods;

    private bool show;

    private int showInt;

    private float showIntTime;

    private float showTotalTime;

    private void Awake()
    {
        instance = this;
        this.Reset();
    }

    private void Update()
    {
        if (this.show)
        {
            // Overwritten each frame with the last frame's duration.
            this.showTotalTime = Time.deltaTime;
            if (this.showIntTime < 0.05f)
            {
                this.showIntTime += Time.deltaTime;
            }
            else
            {
                this.showIntTime = 0f;
                this.bloods[this.showInt].gameObject.SetActive(true);
                this.bloodObjs.transform.localEulerAngles = new Vector3(this.bloodObjs.transform.localEulerAngles.x, this.bloodObjs.transform.localEulerAngles.y, UnityEngine.Random.Range(-5f, 5f));
                // The index stops at 5, so it expects at least six images. After that, every 0.05
                // seconds the last image is set active again and the container gets a new tilt.
                if (this.showInt < 6 - 1)
                {
                    this.showInt++;
                    return;
                }
            }
        }
        else
        {
            // While not showing, Reset runs every frame and keeps every image and the container
            // hidden.
            this.Reset();
        }
    }

    private void Reset()
    {
        this.bloodObjs.SetActive(false);
        this.show = false;
        this.showInt = 0;
        this.showIntTime = 0f;
        this.showTotalTime = 0f;
        for (int i = 0; i < this.bloods.Length; i++)
        {
            this.bloods[i].gameObject.SetActive(false);
        }
    }

    public void ShowBlood()
    {
        // Resetting first makes a repeated call restart the splash from the first image.
        this.Reset();
        this.show = true;
        this.bloodObjs.SetActive(true);
    }
}
