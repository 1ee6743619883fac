/*
 * Keeps a Z angle, an X angle and an integer in static fields that any script can read. Each
 * incoming angle is compared with the last distinct value, and a flag records whether it changed.
 */
using UnityEngine;
public class rotate : MonoBehaviour {
    public static float angleZ = 0;

    public static float angleX;

    public static float angleZ0;

    public static float angleX0;
    public static int address;

    public static bool flag_update1 = false;
    public static bool flag_update2 = false;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {		
	}
    void RotateZ(float Z)
    {   
        angleZ = Z;
        // A repeated value clears flag_update1, so the flag is true only on the call that changed
        // the angle. For example, 30 and then 30 gives true and then false.
        if (Z != angleZ0)
        {
            angleZ = Z;
            angleZ0 = Z;
            flag_update1 = true;
        }
        else{
            angleZ =angleZ0;
            flag_update1 = false;
        }

    }
    void RotateX(float X)
    {
        angleX = X;
        // This works the same way as RotateZ, using angleX0 and flag_update2.
        if (X != angleX0)
        {
            angleX = X;
            angleX0 = X;
            flag_update2 = true;
        }
        else
        {
            angleX = angleX0;
            flag_update2 = false;
        }
    }
    void Address(int count) {
        address = count;
    }


}
