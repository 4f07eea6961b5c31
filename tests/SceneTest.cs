using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scripts share static fields, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, nothing saved and no controls held.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Clear();
        PlayerPrefs.DeleteAll();
        Player.accelerating = Player.braking = false;
        Player.shield_qty = 0;
        Input.acceleration = new Vector3();
        Input.axes.Clear();
        Controller.paused = false;
        Score_Controller.score = 0;
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
}

// Records the messages that reach an object whose own script is not among the game's files.
public class Heard : MonoBehaviour
{
    public readonly List<string> messages = new List<string>();
    void Finish() => messages.Add("Finish");
    void Fuel_Add() => messages.Add("Fuel_Add");
    void Audio_Cant() => messages.Add("Audio_Cant");
    void Shop() => messages.Add("Shop");
}
