// Stand-in for the Unity Web Player ActiveX control (AxUnityWebPlayerAXLib.AxUnityWebPlayer), a
// host program's control that is not rebuilt here. It shows nothing and writes each message it is
// sent to standard output on one line, such as "Sphere2.RotateZ(-1.5)".
namespace AxUnityWebPlayerAXLib
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public class AxUnityWebPlayer : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public void SendMessage(string objectName, string methodName, object value)
        {
            Console.WriteLine(objectName + "." + methodName + "(" + Convert.ToString(value, CultureInfo.InvariantCulture) + ")");
        }
    }
}
