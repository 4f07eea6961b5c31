using System;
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

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++) Host.Frame(1 / 60f);
    }
}
