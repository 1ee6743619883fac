// Stand-in for the Unity engine's UI controls (a host program, not rebuilt): the values the
// scripts read and write.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}
