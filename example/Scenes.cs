// The race and garage scenes as the Unity editor loads them: objects, their scripts and the
// inspector values those need. Objects with no script here are plain objects of the right names.
using UnityEngine;

/// <summary>
/// Both builders begin with Host.Clear, so one scene can follow another. Each new GameObject joins
/// the scene at once, and AddComponent sends Awake at once while Start waits for the first frame.
/// </summary>
public static class Scenes
{
    public static void Race()
    {
        Host.Clear();
        new GameObject("Controller").AddComponent<Controller>();
        new GameObject("Audio_Controller");
        new GameObject("Fuel_Bar");
        // A single effect_score template is shared by the challenger and every coin. Prefab takes
        // it out of the scene, so only copies made from it ever run.
        var effect_score = Prefab("effect_score");
        var scoretable_restart = Prefab("scoretable_restart");

        // The bus is a 2×2×5 box centred at y 1.
        var bus = Box(Make("Player", null, 0, 1, 0), 2, 2, 5);
        bus.tag = "Player";
        bus.AddComponent<AudioSource>();
        Make("Door", bus.transform, 1.2f, 0, 0);
        var player = bus.AddComponent<Player>();
        // The model is a child at local zero, so it moves with the bus.
        player.player_object = Make("bus_model", bus.transform, 0, 0, 0);
        player.player_object.AddComponent<Animation>();
        player.effect_crash = new[] { Prefab("effect_crash_01"), Prefab("effect_crash_02"), Prefab("effect_crash_03"), Prefab("effect_crash_04") };
        // The restart table template is shared with the finish line, built further down.
        player.scoretable_restart = scoretable_restart;

        var camera = Make("Main Camera", null, 0, 4, -4);
        camera.AddComponent<Follow>();
        var point = Make("Camera_Point", camera.transform, 0, 0, 0);
        point.AddComponent<Camera>();
        point.AddComponent<Camera_Point>();

        var rival = Make("challenger", null, 0, 1.06f, 0);
        var body = rival.AddComponent<Rigidbody>();
        // A kinematic body is never moved by the host's velocity step, and AddForce leaves it
        // unchanged.
        body.isKinematic = true;
        body.mass = 1000;
        var challenger = Box(Make("challenger_car", rival.transform, 0, 0, 0), 2, 2, 6).AddComponent<Challenger>();
        challenger.effect_explosion = Prefab("effect_explosion");
        challenger.effect_score = effect_score;
        // This 6×2×20 detector box is wider and much longer than the 2×2×6 car, so it touches
        // things well before the car does.
        Box(Make("challenger_detector", rival.transform, 0, 0, 0), 6, 2, 20).AddComponent<Challenger_Detector>();
        // The whole rival tree is taken out of the scene here, after its components were added, so
        // those components already received Awake. From then on it serves only as the template
        // handed to Challenger_Creator.
        Host.Prefab(rival);
        Make("Challenger_Creator", null, 0, 0, 0).AddComponent<Challenger_Creator>().challenger = rival;

        var finish = Box(Make("CheckPoint_Final", null, 0, 1, 0), 20, 10, 2).AddComponent<CheckPoint_Final>();
        finish.scoretable_next = Prefab("scoretable_next");
        finish.scoretable_restart = scoretable_restart;

        var coins = Make("coins_set", null, 0, 0, 0);
        for (int i = 0; i < 5; i++)
            Box(Make("coin", coins.transform, 0, 0, 10 * i), 1, 1, 1).AddComponent<Coins_Trigger>().effect_score = effect_score;
        Host.Prefab(coins);
        Make("Coins_Creator", null, 0, 1, 200).AddComponent<Coins_Creator>().coins_set = coins;

        // The can is a 1×1×1 box under its parent "fuel" at z 200, so its world position is (0, 1,
        // 200).
        var fuel = Box(Make("fuel_can", Make("fuel", null, 0, 1, 200).transform, 0, 0, 0), 1, 1, 1);
        fuel.AddComponent<Fuel_Trigger>().effect_fuel = Prefab("effect_fuel");
        // The passenger sits 1.6 to the side of the bus centre, while a 2-wide bus and a 1-wide
        // passenger overlap only within 1.5. It therefore does not touch the bus at the start.
        Box(Make("passenger", null, 1.6f, 1, 8), 1, 2, 1).AddComponent<Passenger>();
        // Two cars side by side in the left lane, each keeping the other at a distance.
        for (int i = 1; i <= 2; i++)
        {
            // The cars sit at x -3.5 and -2.5, 1 apart. Two 2-wide boxes overlap within 2, so they
            // touch each other from the first frame.
            var car = Box(Make("car", Make("traffic_0" + i, null, i - 4.5f, 1, 800).transform, 0, 0, 0), 2, 2, 4);
            car.tag = "vehicle";
            car.AddComponent<Challenger_Detector>().detector = 2;
        }

        var billboard = Make("billboard", null, 10, 5, 100);
        billboard.AddComponent<Renderer>();
        var look = billboard.AddComponent<Texture_Update>();
        // The textures are empty assets told apart only by their names.
        look.item_c_01 = new Texture { name = "item_c_01" };
        look.item_c_02 = new Texture { name = "item_c_02" };
        look.item_c_03 = new Texture { name = "item_c_03" };
        look.item_c_04 = new Texture { name = "item_c_04" };
        look.item_c_05 = new Texture { name = "item_c_05" };
    }

    // What the fire button's weapon shoots: a small body flying forward.
    public static GameObject Bullet(Vector3 from)
    {
        var bullet = Box(Make("bullet", null, from.x, from.y, from.z), 0.5f, 0.5f, 1);
        // The host moves the bullet 400 / 60 ≈ 6.7 units along z each frame at 60 frames a second.
        bullet.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 400);
        return bullet;
    }

    public static void Garage()
    {
        Host.Clear();
        new GameObject("Controller").AddComponent<Controller>();
        new GameObject("Audio_Controller");
        new GameObject("Shop");
        // The model stands at the origin with no parent.
        var model = new GameObject("player_object_01");
        var pose = model.AddComponent<item_d_update>();
        var look = model.AddComponent<item_e_Update>();
        for (int i = 1; i <= 8; i++)
        {
            // Reflection fills the public fields position_01 to position_08 with 0.1 to 0.8 and
            // angle_01 to angle_08 with 2 to 16. A starting step of 3 therefore gives height 0.3
            // and tilt 6.
            Set(pose, "position_0" + i, 0.1f * i);
            Set(pose, "angle_0" + i, 2f * i);
            Set(look, "item_e_0" + i, Make("item_e_0" + i, model.transform, 0, 0, 0));
            // Each variant button carries its variant number.
            new GameObject("button_item_e_" + i).AddComponent<Button_item_e>().item_e = i;
            new GameObject("locker_0" + i).AddComponent<Button_Locker_item_e>();
        }
        // The tests show button 1 lowering the height, 2 raising it, 3 lowering the angle and 4
        // raising it.
        for (int i = 1; i <= 4; i++) new GameObject("button_item_d_" + i).AddComponent<Button_item_d>().button = i;
    }

    /// <summary>
    /// The parent is set before localPosition, so the coordinates given are relative to the parent.
    /// </summary>
    static GameObject Make(string name, Transform parent, float x, float y, float z)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static GameObject Box(GameObject go, float x, float y, float z)
    {
        // The box is centred on the object and given these full extents.
        go.AddComponent<Collider>().size = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// The object is made in the scene and then taken out. Components added to it after that
    /// receive no Awake until it is copied.
    /// </summary>
    static GameObject Prefab(string name)
    {
        var go = new GameObject(name);
        Host.Prefab(go);
        return go;
    }

    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);
}
