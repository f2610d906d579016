/*
 * Turns a held press into a value that ramps between 0 and 1. OnPress sets the flag, and Update
 * moves input toward one end each frame.
 */
using UnityEngine;

public class NGUIController : MonoBehaviour
{
    public float input;
    bool pressing ;
    public float time = 5;

	void Start ()
    {
	
	}
	
    void OnPress(bool isPressed)
    {
        if (isPressed ==true)
        {
            pressing = true;
        }
        else
        {
            pressing = false;
        }
    }
	// Update is called once per frame
	void Update ()
    {
	    if (pressing )
        {
            // With time = 5, a full ramp from 0 to 1 takes 0.2 seconds of holding.
            input += Time.deltaTime *  time;
        }
        else
        {
            input -= Time.deltaTime*  time;
        }
        if (input <0)
        {
            input = 0;
        }
        if (input >1)
        {
            input = 1;
        }
	}
}
