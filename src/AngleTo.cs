/*
 * Turns its object's Euler angles from From to To over Duration seconds in LateUpdate, optionally
 * destroying the object at the end. OnSpawned restores the From/To values captured in Awake so a
 * reused object replays the same turn.
 */
using UnityEngine;

public class AngleTo : MonoBehaviour {
    
    public Vector3 From = Vector3.zero;

    public Vector3 To = Vector3.zero;

    public float Duration = 0;
    

    public bool DestoryOnEnd = false;

    float dt = 0;

    public Vector3 initFrom;
    public Vector3 initTo;

    void Awake() {
        initFrom = From;
        initTo = To;
    }

    public void OnSpawned(object args) {
        From = initFrom;
        To = initTo;
        this.transform.eulerAngles = From;
        dt = 0;
    }
    
    void LateUpdate()
    {
        if (From != To)
        {
            if (dt >= 1)
            {
                From = To;
                this.transform.eulerAngles = To;
                if (DestoryOnEnd) {
                    HelperFunction.DestoryHelper.Destory(this.gameObject, 0, true);
                }
            }
            else
            {
                this.transform.eulerAngles = Vector3.Lerp(From, To, dt);
                // dt is the interpolation fraction. Each frame adds deltaTime/Duration, so with
                // Duration 0.5 it reaches 1 after about 0.5 s.
                dt += Time.deltaTime * 1 / Duration;
            }
        }
        else
        {
            dt = 0;
        }
    }

}
