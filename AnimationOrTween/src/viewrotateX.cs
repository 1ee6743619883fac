/*
 * Links two sliders and two input fields to a target's X and Y Euler angles, with Z always kept at
 * 0. Typed values rotate the target and move the sliders, while slider changes rotate it and are
 * copied back into the fields by the display methods. A count field picks one numbered sphere
 * marker to hide. Every frame, the renderer of gameObject0 is switched off.
 */
using UnityEngine;
using UnityEngine.UI;
public class viewrotateX : MonoBehaviour
{
    public Transform Target;
    public GameObject gameObject0;
    public GameObject gameObject1;
    public GameObject obj;
    public Slider sliderx;
    public Slider slidery;
    public InputField inputx;
    public InputField inputy;
    public InputField inputn;
    private string yvalue;
    private string xvalue;
    private string nvalue;
    private string spheren;
    public GameObject Sphere1;
    public GameObject Sphere2;
    public GameObject Sphere3;
    public GameObject Sphere4;
    public GameObject Sphere5;
    public GameObject Sphere6;
    public GameObject Sphere7;
    public GameObject Sphere8;
    public GameObject Sphere9;
    public GameObject Sphere10;
    public GameObject Sphere11;
    public GameObject Sphere12;
    public GameObject Sphere13;
    public GameObject Sphere14;
    public GameObject Sphere15;
    public GameObject Sphere16;
    public GameObject Sphere17;
    public GameObject Sphere18;
    public GameObject Sphere19;
    public GameObject Sphere20;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Because this runs every frame, turning that renderer on anywhere else lasts at most
        // until the next Update.
        gameObject0.GetComponent<Renderer>().enabled = false;
    }
    //  按输入框的输入值旋转目标，并更新滑块
    public void InputChangeX()
    {
        //先获取value值
        yvalue = inputy.text;
        xvalue = inputx.text;
        // A field that is empty or not a number keeps its slider's value.
        float x, y;
        if (!float.TryParse(xvalue, out x)) x = sliderx.value;
        if (!float.TryParse(yvalue, out y)) y = slidery.value;
        // The angles are in degrees. For example, X typed as 30 and Y typed as "abc" with the Y
        // slider at 10 gives (30, 10, 0).
        Target.transform.eulerAngles = new Vector3(x, y, 0);
        // A Unity Slider clamps its value to its range, so an out-of-range entry can turn the
        // target further than the slider then shows.
        sliderx.value = x;
        slidery.value = y;
    }

    // 按滑块的值旋转目标
    public void ViewChangeX()
    {
        // Z is reset to 0 here as well, which drops any Z rotation set elsewhere.
        Target.transform.eulerAngles = new Vector3(sliderx.value, slidery.value, 0);
    }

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
    public void Emptystring()
    {      
        // Showing everything first means at most one marker is hidden at a time: the one this call
        // picks. A marker hidden by an earlier call reappears.
        obj.SetActiveRecursively(true);
        nvalue = inputn.text;
        int n;
        // Text that is not a whole number leaves every marker shown.
        if (!int.TryParse(nvalue, out n)) return;
        // Counts above 20 are capped, and the field is rewritten so it shows the capped value.
        if (n > 20)
        {
            inputn.text = "20";
            n = 20;
        }
        if (n == 20)
        {
            obj.SetActiveRecursively(true);
            return;
        }
        else
        {

            // Hides marker n+1; for example, n = 5 hides "Sphere6". With n = 20 nothing is hidden.
            n += 1;
            nvalue = n.ToString();
        }
        spheren = "Sphere" + nvalue;
        Debug.Log(spheren);
        // GameObject.Find matches only active objects by name, so the marker must be active at
        // this point for the lookup to return it.
        gameObject1 = GameObject.Find(spheren);
        gameObject1.SetActiveRecursively(false);
    }
}
