// The host's part: builds a scene, plays the user's input frame by frame and prints what happens.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Main picks a scenario by its first argument. Race and Garage build their scene through Scenes,
/// drive Host.Frame themselves, and read the outcome back through GameObject.Find and the scripts'
/// static fields.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // With no arguments FirstOrDefault gives null, which matches neither name, so the usage
        // line prints.
        if (args.FirstOrDefault() == "race") Race();
        else if (args.FirstOrDefault() == "garage") Garage();
        else Console.WriteLine("usage: dotnet run --project example -- race | garage");
    }

    // Runs the scene for a time, 60 frames a second.
    public static void Run(float seconds)
    {
        // Runs Math.Round(seconds * 60) frames, for example 0.2 s gives 12 frames and 1/60 s gives
        // exactly one.
        for (int i = 0; i < Math.Round(seconds * 60); i++) Host.Frame(1 / 60f);
    }

    // Holds the accelerator, tilts one way then the other, then uses turbo and the shield, lines
    // up behind the rival and fires until it is down, and drives on to the finish line.
    static void Race()
    {
        Scenes.Race();
        // The level is read before the race so the closing line can print it next to the level
        // afterwards.
        int level = Controller.level;
        var bus = GameObject.Find("Player");
        Player.accelerating = true;
        // Running one frame first gives every script its Start call, since Host.Frame starts each
        // unstarted behaviour, before the rival is looked up.
        Run(1 / 60f);
        // Find returns the first active match, so "challenger_car" here is the car inside the
        // running copy; the template copied from is out of the scene.
        var rival = bus.GetComponent<Player>().challenger;
        var car = GameObject.Find("challenger_car").GetComponent<Challenger>();
        GameObject scoretable = null;
        // The count starts at 2 because frame 1 has already run above. The loop stops after 200
        // seconds of frames or as soon as a score table appears.
        for (int frame = 2; frame < 200 * 60 && scoretable == null; frame++)
        {
            float x = bus.transform.position.x;
            if (frame < 10 * 60) Input.acceleration.x = 0;
            else if (frame < 11 * 60) Input.acceleration.x = 0.3f;
            else if (frame < 12 * 60) Input.acceleration.x = -0.3f;
            else Input.acceleration.x = ((car.exploded ? 0 : rival.transform.position.x) - x) * 0.05f;
            if (frame == 12 * 60)
            {
                bus.SendMessage("Turbo", SendMessageOptions.DontRequireReceiver);
                // The shield count is set to 1 just before the Shield message, so the message runs
                // with one in stock.
                Player.shield_qty = 1;
                bus.SendMessage("Shield", SendMessageOptions.DontRequireReceiver);
            }
            // From 13 s on, a bullet fires every 6th frame, which is 10 a second. Each starts 3
            // units ahead of the bus and firing stops when the rival explodes.
            if (frame >= 13 * 60 && frame % 6 == 0 && !car.exploded) Scenes.Bullet(bus.transform.position + new Vector3(0, 0, 3));
            Host.Frame(1 / 60f);
            // Instantiate names each copy after its prefab plus "(Clone)", so these names match
            // only the copies of the two score tables.
            scoretable = GameObject.Find("scoretable_next(Clone)") ?? GameObject.Find("scoretable_restart(Clone)");
            // Prints one line per second, plus a final line on the frame the table appears.
            if (frame % 60 == 0 || scoretable != null) Show(frame / 60f, bus, car);
        }
        Console.WriteLine($"level {level} -> {Controller.level}; {scoretable?.name ?? "no scoretable"} appeared");
    }

    static void Show(float time, GameObject bus, Challenger car)
    {
        // The coin set may not have been copied yet, so a missing one counts as 0 coins.
        var coins = GameObject.Find("coins_set(Clone)");
        Console.WriteLine($"{time,5:0.0}s z {bus.transform.position.z,6:0} x {bus.transform.position.x,5:0.0} speed {Player.speed,5:0.0}"
            + $" place {Player.position} | rival z {car.transform.position.z,6:0} x {car.transform.position.x,4:0.0} y {car.transform.position.y,5:0}"
            + $" speed {car.speed_show,5:0.0} life {car.life,2} | score {Score_Controller.score,4}"
            + $" fov {GameObject.Find("Camera_Point").GetComponent<Camera>().fieldOfView:0.0}"
            + $" turbo {(Player.turbo ? "on " : "off")} shield {(Player.shield ? "on " : "off")}"
            + $" | coins {coins?.transform.childCount ?? 0} fuel {(GameObject.Find("fuel_can") != null ? "left" : "gone")}"
            + $" passengers {(GameObject.Find("passenger") != null ? 1 : 0)}"
            + $" traffic x {GameObject.Find("traffic_01").transform.position.x:0.0}/{GameObject.Find("traffic_02").transform.position.x:0.0}");
    }

    // Taps height down twice, angle up once, variant 2, then the lock of variant 2.
    static void Garage()
    {
        Scenes.Garage();
        Run(1);
        ShowGarage("before");
        // The sequence is two taps on height down, one on angle up, then variant 2.
        foreach (var button in new[] { "button_item_d_1", "button_item_d_1", "button_item_d_4", "button_item_e_2" })
        {
            GameObject.Find(button).SendMessage("Set", SendMessageOptions.DontRequireReceiver);
            // Waits 12 frames between taps.
            Run(0.2f);
        }
        var locker = GameObject.Find("locker_02");
        // Once the unlock of variant 2 is saved, locker_02 no longer appears in the garage, so the
        // message is sent only while the locker still exists.
        if (locker != null) locker.SendMessage("Unlock", SendMessageOptions.DontRequireReceiver);
        // Gives the unlock 72 frames to play out before the state is printed.
        Run(1.2f);
        ShowGarage("after");
    }

    static void ShowGarage(string when)
    {
        var model = GameObject.Find("player_object_01").transform;
        // Find sees only active objects, so this lists the variants currently shown.
        var shown = Enumerable.Range(1, 8).Where(i => GameObject.Find("item_e_0" + i) != null);
        // Lists the lockers still present.
        var lockers = Enumerable.Range(1, 8).Select(i => "locker_0" + i).Where(name => GameObject.Find(name) != null);
        Console.WriteLine($"{when}: money {Controller.money}, height step {Button_item_d.height}, angle step {Button_item_d.angle},"
            + $" model height {model.localPosition.y:0.00} tilt {model.eulerAngles.x:0}, variant shown {string.Join(",", shown)},"
            + $" lockers {string.Join(" ", lockers)}");
    }
}
