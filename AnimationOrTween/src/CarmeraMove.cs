/*
 * Turns a target and two attached transforms by the angles on two sliders, and keeps the camera at
 * a zoomable distance behind the target. Each LateUpdate reads the slider values, then picks which
 * transform gets an extra Z angle or X offset from the address and angle fields of rotateZ and
 * rotateX. Scrolling sets the distance before the camera moves. The public UI methods copy values
 * between the input fields and the sliders, so typed and dragged values stay in step.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarmeraMove : MonoBehaviour
{
    public float Damping = 10.0f;
    public float Distance = 5.0f;
    /// <summary>
    /// Together with MinDistance, this bounds Distance, so the zoom stays between 30 and 100 units.
    /// </summary>
    private float MaxDistance = 100f;
    private float MinDistance = 30f;
    private float ZoomSpeed = 2f;
    //感应弧
    public Transform Target1;
    //感应口
    public Transform Target2;

    private Vector3 localPos;
    private Vector3 worldPos;

    //主体
    public Transform Target;
    public GameObject gameObject;
    public GameObject gameObject1;
    public Quaternion mRotation;
    private float mX;
    private float mY;
    private float SpeedX = 240;
    private float SpeedY = 120;
    //滑动条
    public Slider sliderx;
    public Slider slidery;
    public InputField inputx;
    public InputField inputy;
    private float MinLimitY = -180;
    private float MaxLimitY = 180;
    private string yvalue;
    private string xvalue;

    /// <summary>
    /// These values last only until the first LateUpdate with a Target, which replaces them with
    /// the slider values.
    /// </summary>
    void Start()
    {
        mX = transform.eulerAngles.x;
        mY = transform.eulerAngles.y;
    }

    // Update is called once per frame
    void Update()
    {
        localPos = Target2.localPosition;
        worldPos = Target2.TransformPoint(localPos);
        Debug.Log(GameObject.Find("Sphere2").transform.position.ToString("f2"));
    }



    // LateUpdate was called after Update Functions.   
    void LateUpdate()
    {

        if (Target != null)//本体不为空时
        {
            //根据滑动条的值改变进度

            mX = sliderx.value;
            mY = slidery.value;
            mY = Mathf.Clamp(mY, MinLimitY, MaxLimitY);//将mY限定在MinLimitY,MaxLimitY之间


            // The address picks which single transform gets its own Z angle, and the other two use
            // zero. For example, "02" with mZ1 = 45 turns only Target1 to (mX, mY, 45).
            switch (rotateZ.address2)//Z属于X
            {
                case "01":
                    Target.transform.rotation = Quaternion.Euler(mX, mY, rotateZ.mZ);
                    Target1.transform.rotation = Quaternion.Euler(mX, mY, 0);




                    Target2.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    break;
                case "02":

                    Target.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    Target1.transform.rotation = Quaternion.Euler(mX, mY, rotateZ.mZ1);
                    Target2.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    break;
                case "03":

                    Target.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    Target1.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    Target2.transform.rotation = Quaternion.Euler(mX, mY, rotateZ.mZ2);
                    break;
                default:
                    break;
            }



            // This switch runs after the first one, so a matching case here replaces all three
            // rotations set above. Any other value leaves the first switch's result in place.
            switch (rotateX.address1)
            {
                case "01":
                    // rotateX.mXX is added on top of the slider's X angle. A slider at 30 with mXX
                    // = 15 gives Target an X angle of 45.
                    Target.transform.rotation = Quaternion.Euler(mX+rotateX.mXX, mY, rotateZ.mZ);
                    Target1.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    Target2.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    break;
                case "02":

                    Target.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    Target1.transform.rotation = Quaternion.Euler(mX + rotateX.mXX1, mY, rotateZ.mZ1);
                    Target2.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    break;
                case "03":

                    Target.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    Target1.transform.rotation = Quaternion.Euler(mX, mY, 0);
                    Target2.transform.rotation = Quaternion.Euler(mX+rotateX.mXX2, mY, rotateZ.mZ2);
                    break;
                default:
                    break;
            }
          



            // Scrolling up gives a positive axis and moves the camera closer. With Distance 40 and
            // an axis of 0.1, the distance becomes 40 − 0.2 = 39.8.
            Distance -= Input.GetAxis("Mouse ScrollWheel") * ZoomSpeed;
            // The starting Distance of 5 is below the minimum, so it becomes 30 on the first frame
            // that has a Target.
            Distance = Mathf.Clamp(Distance, MinDistance, MaxDistance);
            // The offset (0, 0, −Distance) is turned by mRotation and then added to the target's
            // position. With the identity rotation, the camera sits at Target.position + (0, 0,
            // −30).
            Vector3 NewPosition = mRotation * new Vector3(0.0f, 0.0f, -Distance) + Target.position;
            transform.position = NewPosition;
        }
    }

    // 显示滑动条
    public void InputChangeX()
    {
        // A field that is empty or not a number keeps its slider's value. The slider values
        // matter most, because LateUpdate reads them again every frame.
        yvalue = inputy.text;
        xvalue = inputx.text;
        float x, y;
        if (!float.TryParse(xvalue, out x)) x = sliderx.value;
        if (!float.TryParse(yvalue, out y)) y = slidery.value;
        Target.transform.eulerAngles = new Vector3(x, y, 0);
        sliderx.value = x;
        slidery.value = y;
    }
    /// <summary>
    /// This gives the same pose LateUpdate would, but at once, and with Z set to zero.
    /// </summary>
    public void ViewChangeX()
    {
        Target.transform.eulerAngles = new Vector3(sliderx.value, slidery.value, 0);
    }

    /// <summary>
    /// The value is written to the input field, so InputChangeX reads it back unchanged if it runs
    /// later.
    /// </summary>
    public void DataxianshiX()
    {
        xvalue = sliderx.value.ToString();
        inputx.text = xvalue;
    }
    public void DataxianshiY()
    {
        yvalue = slidery.value.ToString();
        inputy.text = yvalue;
    }

}
