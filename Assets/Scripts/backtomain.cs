/*
 * Loads scene index 1 when a single touch begins on this object's 2D collider and btnType is 0. A
 * detected flag blocks further triggers until that touch ends or is cancelled.
 */
using System;
using UnityEngine;

[Serializable]
public class backtomain : MonoBehaviour
{
    private bool detected;

    public int btnType;

    private bool soundOn;

    public backtomain()
    {
        this.soundOn = true;
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Only exactly one touch is handled, so two or more fingers leave the button inert.
        if (Input.touchCount == 1)
        {
            Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 point = new Vector2(worldPoint.x, worldPoint.y);
            // The hit test compares this collider with the one Physics2D finds at the touch's
            // world point.
            if (Input.GetTouch(0).phase == TouchPhase.Began && !this.detected && base.collider2D == Physics2D.OverlapPoint(point))
            {
                if (this.btnType == 0)
                {
                    Application.LoadLevel(1);
                }
                this.detected = true;
            }
            if ((Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled) && this.detected)
            {
                this.detected = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
