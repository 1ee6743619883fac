/*
 * Centres the camera on a cylinder picked by the number in an input field. The number is capped at
 * 20 and halved, and the camera is placed 50 units along −Z from the matching "Cylinder" object.
 * Update finds the cylinder again only when the number changes. The scroll wheel changes the main
 * camera's field of view and orthographic size, and holding the middle button pans the camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class FollowPlayer : MonoBehaviour
{
    public Transform player;
    public Transform initplayer;
    public Vector3 offsetPosition;
    public Vector3 targetPos;
    public Vector3 selfPos;
    public Vector3 lookDir;
    public InputField inputn;

    public string nvalue;
    public string cylindern;
    public Quaternion mRotation;


    private float x = 0.0f;
    private float y = 0.0f;
    public float Distance = 30.0f;
    private float MaxDistance = 50f;
    private float MinDistance = 10f;
    private float ZoomSpeed = 2f;
    private float xSpeed = 250;
    private float ySpeed = 120;
    private float Speed = 40;

    /// <summary>
    /// Holds the last count that was applied, so Update searches for a cylinder only when the count
    /// changes. Because it starts at 20, a first-frame value of 20 causes no search.
    /// </summary>
    private int numvalue1 = 20;



    public void Click()
    {
    }
    // Use this for initialization
    void Start()
    {

        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
        Debug.Log("原始摄像机位置：" + transform.position);
        initplayer = GameObject.Find("Sphere6").transform;
        Debug.Log("原始中心物体位置：" + initplayer.position);
        // This position is temporary; the last line of Start moves the camera again, relative to
        // the chosen cylinder.
        transform.position = new Vector3(0, 0, -50);

        nvalue = inputn.text;
        int numvalue = int.Parse(nvalue);
        if (numvalue>20)
        {
            inputn.text = "20";
            numvalue = 20;
        }
        // Integer division rounds down, so an input of 15 gives 7 and selects "Cylinder7".
        numvalue = numvalue / 2;
        nvalue = numvalue.ToString();
        cylindern = "Cylinder" + nvalue;
        player = GameObject.Find(cylindern).transform;
        Debug.Log("此时居中的物体坐标：" + player.position);
        offsetPosition = player.position - initplayer.position;
        Debug.Log("偏移坐标量：" + offsetPosition);
        transform.position = new Vector3(0, 0, -50) + player.position;

    }

    // Update is called once per frame
    void Update()
    {
        nvalue = inputn.text;
        int numvalue;
        // Text that is not a whole number keeps the last count, so the zoom below still runs.
        if (!int.TryParse(nvalue, out numvalue)) numvalue = numvalue1;
        // The field's text is rewritten to "20" as well, so the next frame reads the capped value.
        if (numvalue > 20)
        {
            inputn.text = "20";
            numvalue = 20;
        }
        if (numvalue != numvalue1)
        {
            numvalue1 = numvalue;
            numvalue = numvalue / 2;
            nvalue = numvalue.ToString();
            cylindern = "Cylinder" + nvalue;
            // Find returns null when no object has that name, as for a negative count; the
            // camera then stays where it is.
            GameObject cylinder = GameObject.Find(cylindern);
            if (cylinder != null)
            {
                player = cylinder.transform;
                Debug.Log("此时居中的物体坐标：" + player.position);
                offsetPosition = player.position - initplayer.position;
                Debug.Log("偏移坐标量：" + offsetPosition);
                transform.position = new Vector3(0, 0, -50) + player.position;
            }
        }
        
        Debug.Log("移动后的照相机位置：" + transform.position);


        // The check comes before the step, so the field of view can go one step past its limit.
        // From 100 it goes to 102 and then stops. The orthographic size also changes, whatever the
        // camera's projection.
        if (Input.GetAxis("Mouse ScrollWheel") < 0)//往下
        {
            if (Camera.main.fieldOfView <= 100)
            {
                Camera.main.fieldOfView += 2;
            }
            if (Camera.main.orthographicSize <= 20)
            {
                Camera.main.orthographicSize += 0.5F;
            }
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0)//往上
        {
            // The check comes before the step, so from 3 the field of view drops to 1. The
            // orthographic size can drop to 0.5.
            if (Camera.main.fieldOfView > 2)
            {
                Camera.main.fieldOfView -= 2;
            }
            if (Camera.main.orthographicSize >= 1)
            {
                Camera.main.orthographicSize -= 0.5F;
            }
        }

    }



    void LateUpdate()
    {
        //平移状态
        if (Input.GetMouseButton(2))
        {
            // These locals hide the x and y fields.
            float x = Input.GetAxis("Mouse X");
            float y = Input.GetAxis("Mouse Y");
            // The move is opposite to the mouse and in the camera's own axes. At 40 units per
            // second per unit of mouse movement, a rightward drag moves the view left.
            transform.Translate(new Vector3(-x, -y, 0) * Time.deltaTime * Speed);
        }
    }
   



}
