// The engine's part for the chain view, and no more: it builds Sphere1..SphereN with rotate and a
// chain object with move (20 segments, sensorNUM = N), sends each sensor's angles the way Form1
// does, runs the frames and prints showA, showB and showAB.
// Usage: Example N:X,Z ...   for example: Example 1:0,30 2:10,0
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    static void Main(string[] args)
    {
        var chain = new GameObject("Chain");
        var view = chain.AddComponent<move>();
        for (int n = 1; n <= 20; n++)
        {
            typeof(move).GetField("Target" + n).SetValue(view, new GameObject("Segment" + n).transform);
        }
        view.showA = chain.AddComponent<InputField>();
        view.showB = chain.AddComponent<InputField>();
        view.showAB = chain.AddComponent<InputField>();
        view.sensorNUM = chain.AddComponent<InputField>();
        view.sensorNUM.text = args.Length.ToString();
        for (int n = 1; n <= args.Length; n++)
        {
            new GameObject("Sphere" + n).AddComponent<rotate>();
        }
        chain.SendMessage("Start");

        Time.deltaTime = 0.02f;
        foreach (string arg in args)
        {
            string[] parts = arg.Split(':', ',');
            GameObject sphere = GameObject.Find("Sphere" + parts[0]);
            sphere.SendMessage("RotateZ", float.Parse(parts[2], CultureInfo.InvariantCulture));
            sphere.SendMessage("RotateX", float.Parse(parts[1], CultureInfo.InvariantCulture));
            sphere.SendMessage("Address", int.Parse(parts[0]));
            Time.time += Time.deltaTime;
            chain.SendMessage("Update");
            chain.SendMessage("LateUpdate");
        }
        Console.WriteLine("showA  " + view.showA.text);
        Console.WriteLine("showB  " + view.showB.text);
        Console.WriteLine("showAB " + view.showAB.text);
    }
}
