/*
 * Each frame, LateUpdate reads a segment address and two tilt angles from the static fields of
 * rotate. It tilts the matching Transform in a chain of twenty, and CumDis turns the same angles
 * into a horizontal displacement that is added to the static sums coordsX and coordsZ. Per-address
 * gates only let addresses through in ascending order from 1, each at most once per round. Update
 * runs a one-second timer that reopens every gate and clears the counter and sums. When the
 * applied count equals the integer in sensorNUM, the sums and their magnitude go to three input
 * fields, and the sums and counter are cleared.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Drives a chain of up to twenty segments from rotate.address, rotate.angleX and rotate.angleZ,
/// and sums each segment's horizontal displacement into coordsX and coordsZ.
/// </summary>
public class move : MonoBehaviour {
    /// <summary>
    /// aa and bb keep the sums from the most recent completed set after coordsX and coordsZ are
    /// cleared, until the next set completes.
    /// </summary>
    public float aa;
    public float bb;
    public Transform Target;
    /// <summary>
    /// Target1 to Target20 are indexed by address: case N rotates TargetN and restores TargetN+1. A
    /// case throws when it reaches a Target that has not been assigned in the Inspector.
    /// </summary>
    public Transform Target1;
    public Transform Target2;
    public Transform Target3;
    public Transform Target4;
    public Transform Target5;
    public Transform Target6;
    public Transform Target7;
    public Transform Target8;
    public Transform Target9;
    public Transform Target10;
    public Transform Target11;
    public Transform Target12;
    public Transform Target13;
    public Transform Target14;
    public Transform Target15;
    public Transform Target16;
    public Transform Target17;
    public Transform Target18;
    public Transform Target19;
    public Transform Target20;
    /// <summary>
    /// showA, showB and showAB are written only in LateUpdate, at the moment the applied count
    /// matches sensorNUM.
    /// </summary>
    public InputField showA;
	public InputField showB;
    public InputField showAB;
    /// <summary>
    /// sensorNUM is parsed again on every LateUpdate, so a new expected count takes effect on the
    /// next frame.
    /// </summary>
    public InputField sensorNUM;
    /// <summary>
    /// Not read anywhere in this class; CumDis returns displacements for a unit-length segment.
    /// </summary>
    public static float length = 2.5f;
    /// <summary>
    /// Of these, each case reuses a2 and b1 as scratch space for the successor's saved x and z
    /// angles. They are written just before they are read, so nothing carries over between frames
    /// through them.
    /// </summary>
    public float a1;
    public float a2;
    public float b1;
    public float b2;
    /// <summary>
    /// Shared buffer for the two angles handed to CumDis: index 0 holds angleX, index 1 holds
    /// angleZ.
    /// </summary>
    public static float[] t = new float[2];
    public float a;
    public float b;
    /// <summary>
    /// Counts segments accumulated since the last display; LateUpdate compares it with sensorNUM to
    /// decide when the sums are complete.
    /// </summary>
    public static int cumnum = 0;
    /// <summary>
    /// Starting at 1 means the first reset comes about one second after updates begin. Update sets
    /// it back to 1 instead of adding 1, so the overshoot past zero is dropped and each period runs
    /// slightly longer than a second.
    /// </summary>
    public float timer = 1;//定义定时器时间
    /// <summary>
    /// Running sums across segments; they are cleared after a full set is shown and when the
    /// one-second timer starts a fresh pass.
    /// </summary>
    public static float coordsX = 0;
    public static float coordsY = 0;
    public static float coordsZ = 0;
    public float[] arrayx1 = new float[3];
    public float[] arrayy1  = new float[3];
    public float[] arrayz1  = new float[3];
    /// <summary>
    /// Per-address gates: qN equal to N means address N may still be applied, and 100 means it has
    /// been applied this round. The 100 state is what unlocks address N+1.
    /// </summary>
    public int q1 = 1;
    public int q2 = 2;
    public int q3 = 3;
    public int q4 = 4;
    public int q5 = 5;
    public int q6 = 6;
    public int q7 = 7;
    public int q8 = 8;
    public int q9 = 9;
    public int q10 = 10;
    public int q11 = 11;
    public int q12 = 12;
    public int q13 = 13;
    public int q14 = 14;
    public int q15 = 15;
    public int q16 = 16;
    public int q17 = 17;
    public int q18 = 18;
    public int q19 = 19;
    public int q20 = 20;
    public int qq = 1;
    public bool flag = true;
    // Use this for initialization
    void Start()
    {
        // GameObject.Find only searches active objects by name; if none is named Sphere1 when the
        // component starts, reading transform on the null result throws.
        Vector3 startp = GameObject.Find("Sphere1").transform.position;
    }
    /// <summary>
    /// 字符串转换成浮点数
    /// </summary>
    /// <param name="FloatString"></param>
    /// <returns></returns>
    public float StrToFloat(object FloatString)
    {
        // Null input and text that does not parse both give 0, so a blank field and a typed 0
        // cannot be told apart. For example, "2.5" gives 2.5 and "abc" gives 0.
        if (FloatString != null)
        {
            float v = 0;
            // float.TryParse uses the current culture, so whether "2.5" or "2,5" parses depends on
            // the machine's locale. Any object is accepted, because its ToString text is what gets
            // parsed.
            if (float.TryParse(FloatString.ToString(), out v))
            {
                return v;
            }
            else
                return 0;
        }
        else
            return 0;
    }
    // Update is called once per frame
    void Update()
    {
        // Once a second, all gates, cumnum and the sums are reset so a fresh pass can start,
        // whether or not the last one completed.
        timer -= Time.deltaTime; //1秒定时
        // Time.deltaTime is scaled time, so while Time.timeScale is 0 the countdown stops and no
        // reset happens.
        if (timer <= 0)
        {
            q1 = 1;
            q2 = 2;
            q3 = 3;
            q4 = 4;
            q5 = 5;
            q6 = 6;
            q7 = 7;
            q8 = 8;
            q9 = 9;
            q10 = 10;
            q11 = 11;
            q12 = 12;
            q13 = 13;
            q14 = 14;
            q15 = 15;
            q16 = 16;
            q17 = 17;
            q18 = 18;
            q19 = 19;
            q20 = 20;
            // qq is logged every frame by LateUpdate.
            qq = 0;
            cumnum = 0;
            coordsX = 0;
            coordsZ = 0;
            // This throws if sensorNUM is not assigned, and then the timer is not set back to 1,
            // so the reset is attempted again every frame.
            Debug.Log(sensorNUM.text);
            // The result is unused.
            float AAA = StrToFloat(showA.text.ToString());
            Debug.Log("定时器时间到" + Time.time);
            // Because Update runs before LateUpdate in the same frame, the gates reopen before the
            // address of that frame is checked.
            timer = 1f;
        }

    }
    /// <summary>
    /// LateUpdate runs after every Update, so a timer reset made this frame is already in effect
    /// before the address is handled.
    /// </summary>
    void LateUpdate()
    {
        // Only one address is handled per frame. Address N is applied only if address N-1 has
        // already been applied this round, so readings that arrive out of order are dropped until
        // the next reset.
        switch (rotate.address)
        {
			
            // Address 1 has no predecessor gate, so it is the only address that can begin a round.
            case 1:
                // Before segment 1 is rotated, the next segment's world x and z angles are saved
                // and then written back. This keeps Target2 from inheriting the new tilt if it is
                // a child of Target1.
                if (q1 == 1)
                {
                    // eulerAngles reads back in the 0 to 360 range, so a tilt of -10 is read as
                    // 350. Quaternion.Euler treats both the same, so the write-back is unchanged.
                    b1 = Target2.transform.eulerAngles.z;
                    a2 = Target2.transform.eulerAngles.x;
                    // The Y rotation is always forced to 0.
                    Target1.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                    // The y angle is written as 0, so any world yaw the successor had is dropped,
                    // not kept.
                    Target2.transform.rotation = Quaternion.Euler(a2, 0, b1);
                    // t is one static array shared by every case and every instance. It is filled
                    // just before CumDis runs, and CumDis reads it at once.
                    t[0] = rotate.angleX;
                    t[1] = rotate.angleZ;
                    float d1,d2;
                    // An existing array passed to a params parameter is handed over as that same
                    // array, so CumDis reads t[0] as the X angle and t[1] as the Z angle.
                    CumDis(out d1, out d2, t);
                    coordsX = coordsX + d1;
                    coordsZ = coordsZ + d2;
                    cumnum = cumnum + 1;
                    // LateUpdate runs every frame with whatever address rotate currently holds.
                    // Without this gate, a steady address of 1 would add the same displacement
                    // again on every frame.
                    q1 = 100;
                }
                break;
			
            case 2:
                // For example, if addresses arrive as 1, 3, 2, then 3 is dropped because q2 is
                // still 2, and 2 is applied. Address 3 is accepted only if it arrives again before
                // the next reset.
                if (q1 == 100)
                {
                    if (q2 == 2)
                    {
                        b1 = Target3.transform.eulerAngles.z;
                        a2 = Target3.transform.eulerAngles.x;
                        Target2.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target3.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q2 = 100;
                    }
                }
                break;

            case 3:
                // This is the same pattern as the earlier cases, shifted by one: address 3
                // requires q2 at 100 and restores Target4.
                if (q2 == 100)
                {
                    if (q3 == 3)
                    {
                        b1 = Target4.transform.eulerAngles.z;
                        a2 = Target4.transform.eulerAngles.x;
                        Target3.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target4.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q3 = 100;
                    }
                }
                break;

            case 4:
                if (q3 == 100)
                {
                    if (q4 == 4)
                    {
                        b1 = Target5.transform.eulerAngles.z;
                        a2 = Target5.transform.eulerAngles.x;
                        Target4.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target5.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q4 = 100;
                    }
                }
                break;

            case 5:
                if (q4 == 100)
                {
                    if (q5 == 5)
                    {
                        b1 = Target6.transform.eulerAngles.z;
                        a2 = Target6.transform.eulerAngles.x;
                        Target5.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target6.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q5 = 100;
                    }
                }
                break;

            case 6:
                if (q5 == 100)
                {
                    if (q6 == 6)
                    {
                        b1 = Target7.transform.eulerAngles.z;
                        a2 = Target7.transform.eulerAngles.x;
                        Target6.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target7.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q6 = 100;
                    }
                }
                break;

            // Each case from here on differs from the one before only in its indices.
            case 7:
                if (q6 == 100)
                {
                    if (q7 == 7)
                    {
                        b1 = Target8.transform.eulerAngles.z;
                        a2 = Target8.transform.eulerAngles.x;
                        Target7.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target8.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q7 = 100;
                    }
                }
                break;
            case 8:
                if (q7 == 100)
                {
                    if (q8 == 8)
                    {
                        b1 = Target9.transform.eulerAngles.z;
                        a2 = Target9.transform.eulerAngles.x;
                        Target8.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target9.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q8 = 100;
                    }
                }
                break;
            case 9:
                if (q8 == 100)
                {
                    if (q9 == 9)
                    {
                        b1 = Target10.transform.eulerAngles.z;
                        a2 = Target10.transform.eulerAngles.x;
                        Target9.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target10.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q9 = 100;
                    }
                }
                break;
            case 10:
                if (q9 == 100)
                {
                    if (q10 == 10)
                    {
                        b1 = Target11.transform.eulerAngles.z;
                        a2 = Target11.transform.eulerAngles.x;
                        Target10.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target11.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q10 = 100;
                    }
                }
                break;
            case 11:
                if (q10 == 100)
                {
                    if (q11 == 11)
                    {
                        b1 = Target12.transform.eulerAngles.z;
                        a2 = Target12.transform.eulerAngles.x;
                        Target11.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target12.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q11 = 100;
                    }
                }
                break;
            case 12:
                if (q11 == 100)
                {
                    if (q12 == 12)
                    {
                        b1 = Target13.transform.eulerAngles.z;
                        a2 = Target13.transform.eulerAngles.x;
                        Target12.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target13.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q12 = 100;
                    }
                }
                break;
            case 13:
                if (q12 == 100)
                {
                    if (q13 == 13)
                    {
                        b1 = Target14.transform.eulerAngles.z;
                        a2 = Target14.transform.eulerAngles.x;
                        Target13.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target14.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q13 = 100;
                    }
                }
                break;
            case 14:
                if (q13 == 100)
                {
                    if (q14 == 14)
                    {
                        b1 = Target15.transform.eulerAngles.z;
                        a2 = Target15.transform.eulerAngles.x;
                        Target14.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target15.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q14 = 100;
                    }
                }
                break;
            case 15:
                if (q14 == 100)
                {
                    if (q15 == 15)
                    {
                        b1 = Target16.transform.eulerAngles.z;
                        a2 = Target16.transform.eulerAngles.x;
                        Target15.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target16.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q15 = 100;
                    }
                }
                break;
            case 16:
                if (q15 == 100)
                {
                    if (q16 == 16)
                    {
                        b1 = Target17.transform.eulerAngles.z;
                        a2 = Target17.transform.eulerAngles.x;
                        Target16.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target17.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q16 = 100;
                    }
                }
                break;
            case 17:
                if (q16 == 100)
                {
                    if (q17 == 17)
                    {
                        b1 = Target18.transform.eulerAngles.z;
                        a2 = Target18.transform.eulerAngles.x;
                        Target17.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target18.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q17 = 100;
                    }
                }
                break;
            case 18:
                if (q17 == 100)
                {
                    if (q18 == 18)
                    {
                        b1 = Target19.transform.eulerAngles.z;
                        a2 = Target19.transform.eulerAngles.x;
                        Target18.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target19.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q18 = 100;
                    }
                }
                break;
            case 19:
                if (q18 == 100)
                {
                    if (q19 == 19)
                    {
                        // Case 19 is the last case that restores a successor; Target20 is then
                        // rotated by case 20 itself.
                        b1 = Target20.transform.eulerAngles.z;
                        a2 = Target20.transform.eulerAngles.x;
                        Target19.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        Target20.transform.rotation = Quaternion.Euler(a2, 0, b1);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        q19 = 100;
                    }
                }
                break;
            // The last segment has no successor to preserve, so only its own rotation is set.
            case 20:
                if (q19 == 100)
                {
                    if (q20 == 20)
                    {
                        Target20.transform.rotation = Quaternion.Euler(rotate.angleX, 0, rotate.angleZ);
                        t[0] = rotate.angleX;
                        t[1] = rotate.angleZ;
                        float d1, d2;
                        CumDis(out d1, out d2, t);
                        coordsX = coordsX + d1;
                        coordsZ = coordsZ + d2;
                        cumnum = cumnum + 1;
                        // Once q20 is 100, every gate is closed, and readings are ignored until
                        // the timer reopens them.
                        q20 = 100;
                    }
                }
                break;
        }
        // Nothing is shown while sensorNUM is empty or not an integer, or if the count is never
        // reached, for example because it is larger than 20.
        int num;
        // TryParse rejects empty, non-numeric and out-of-range text. A count of 0 matches whenever
        // cumnum is 0, such as just after a reset, so zeros are shown on each of those frames. A
        // negative count never matches.
        if (System.Int32.TryParse(sensorNUM.text, out num) && cumnum == num) {
            aa = coordsX;
            bb = coordsZ;
            // The sums and count are cleared here, but the gates are not. Until the timer reopens
            // the lower gates, only addresses above the displayed count that are still open can
            // add to the fresh sums.
            coordsX = 0;
            coordsZ = 0;
            // float.ToString formats with the current culture, so the decimal separator shown
            // follows the machine's locale.
            showA.text = aa.ToString();
            showB.text = bb.ToString();
            // The magnitude is the straight-line horizontal offset. For example, aa = 3 and bb = 4
            // show 5.
            showAB.text = Math.Sqrt(aa * aa + bb * bb).ToString();
            // cumnum is reset here as well as by the timer, so one timer period can show at most
            // one full set, plus any partial set made from the higher addresses still open.
            cumnum = 0;
        }
        // qq is set to 0 by the timer and never changes anywhere else.
        Debug.Log(qq);

    }



    /// <summary>
    /// 精度计算函数
    /// </summary>
    /// <param name="s"></param>
    /// <param name="Disx"></param>
    /// <param name="Disy"></param>
    public static void CumDis(out float Disx, out float Disy, params float[] s)
    {
        // Turns the two tilt angles in degrees into the horizontal displacement of a unit segment.
        // V1 = asin(-sin Z). V2 = asin(sin X / cos V1). The results are Disx = -sin V2 and Disy =
        // sin V1 * cos V2. For X = 0 and Z = 30: V1 = -30°, V2 = 0, Disx = 0, Disy = -0.5. If |sin
        // X / cos V1| is greater than 1, Asin returns NaN, and that NaN propagates into the sums.
        float V1 = (float)Math.Asin(-(Math.Sin((s[1] * Math.PI) / 180)));
        // When Z is near ±90°, cos V1 is near zero, so most nonzero X values push the quotient
        // past 1 and make V2 NaN.
        float V2 = (float)Math.Asin(Math.Sin((s[0] * Math.PI) / 180) / Math.Cos(V1));
        // With Z = 0, a positive X tilt gives a negative x displacement. For X = 30: V1 = 0, V2 =
        // 30°, Disx = -0.5 and Disy = 0.
        Disx = (float)-Math.Sin(V2);
        // Neither output can exceed 1 in magnitude, so after N segments each sum stays within ±N
        // as long as no NaN has entered it.
        Disy = (float)(Math.Sin(V1) * Math.Cos(V2));
    }
}
