using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part for one test: the objects it makes leave the scene with it.
/// </summary>
sealed class Scene : IDisposable
{
    readonly List<GameObject> made = new List<GameObject>();

    public GameObject Make(string name, Transform parent = null)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        made.Add(gameObject);
        return gameObject;
    }

    public InputField Field(string text)
    {
        InputField field = Make("Field").AddComponent<InputField>();
        field.text = text;
        return field;
    }

    public Slider Slider(float value)
    {
        Slider slider = Make("Slider").AddComponent<Slider>();
        slider.value = value;
        return slider;
    }

    /// <summary>
    /// The chain view as the scene joins it: segments Target1..Target20 and sensorNUM.
    /// </summary>
    public move Chain(int sensors)
    {
        move.cumnum = 0;
        move.coordsX = 0;
        move.coordsZ = 0;
        Time.deltaTime = 0.02f;
        var chain = Make("Chain").AddComponent<move>();
        for (int n = 1; n <= 20; n++) typeof(move).GetField("Target" + n).SetValue(chain, Make("Segment" + n).transform);
        chain.showA = Field("");
        chain.showB = Field("");
        chain.showAB = Field("");
        chain.sensorNUM = Field(sensors.ToString());
        for (int n = 1; n <= 20; n++) Make("Sphere" + n).AddComponent<rotate>();
        chain.gameObject.SendMessage("Start");
        return chain;
    }

    /// <summary>
    /// Sends a sensor's angles the way Form1 does, then runs one frame of the chain.
    /// </summary>
    public static void Sensor(move chain, int address, float x, float z)
    {
        GameObject sphere = GameObject.Find("Sphere" + address);
        sphere.SendMessage("RotateZ", z);
        sphere.SendMessage("RotateX", x);
        sphere.SendMessage("Address", address);
        Frame(chain);
    }

    public static void Frame(Component script)
    {
        script.gameObject.SendMessage("Update");
        script.gameObject.SendMessage("LateUpdate");
    }

    public static object Observed(UIItemSlot slot)
    {
        return typeof(UIItemSlot).GetProperty("observedItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(slot);
    }

    public void Dispose()
    {
        foreach (GameObject gameObject in made) UnityEngine.Object.Destroy(gameObject);
    }
}
