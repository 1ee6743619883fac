/*
 * This mirrors rotateX for Z angles. Three static slots each take an angle and set their own flag.
 * address2 holds "01", "02" or "03" for the most recent slot written.
 */
using UnityEngine;
public class rotateZ : MonoBehaviour {
    public static float mZ=0;

    public static bool isAccept;

    public static float mZ1;

    public static bool isAccept1;

    public static float mZ2;

    public static bool isAccept2;

    public static string  address2;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
    }

    void RotateZ(float z)
    {
        mZ = z;
        isAccept = true;
        address2 = "01";
    }
    void RotateZ1(float z)
    {
        mZ1 = z;
        isAccept1 = true;
        address2 = "02";
    }
    void RotateZ2(float z)
    {
        mZ2 = z;
        isAccept2 = true;//判断是否执行
        address2 = "03";
    }
}
