/*
 * Cycles a shared control mode through Buttons, Steering and Tilt on each ChangeControls call,
 * starting at Buttons on Start; ControlType is static, so other code can read it.
 */
using UnityEngine;

public class ChangeSteerType : MonoBehaviour {

    public static string ControlType;
    int Type;
    // Use this for initialization
    void Start () {
        ControlType = "Buttons";
        Type = 1;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ChangeControls()
    {
        // Wraps after 3, so successive calls give 2, 3, 1, 2 and so on.
        Type = Type >= 3 ? 1 : Type + 1;
        switch(Type)
        {
            case 1:
                ControlType = "Buttons";
                break;
            case 2:
                ControlType = "Steering";
                break;
            case 3:
                ControlType = "Tilt";
                break;
            default:
                ControlType = "Buttons";
                break;
        }
    }
}
