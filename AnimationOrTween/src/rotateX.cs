/*
 * Three slots each receive an X angle and raise their own acceptance flag in static fields. The
 * shared address1 is overwritten with "01", "02" or "03" to record which slot was set last.
 * Nothing here clears the flags.
 */
using UnityEngine;
public class rotateX : MonoBehaviour {
    public static float mXX=0;

    public static bool isAccept;

    public static float mXX1;

    public static bool isAccept1;

    public static float mXX2;

    public static bool isAccept2;

    public static string address1;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
    }

    void RotateX(float X)
    {
        mXX = X;
        isAccept = true;
        address1 = "01";
    }
    void RotateX1(float X)
    {
        mXX1 = X;
        isAccept1 = true;
        address1 = "02";
    }
    void RotateX2(float X)
    {
        mXX2 = X;
        isAccept2 = true;
        address1 = "03";
    }
}
