// The start: does the engine's part for one level on the engine stand-in. It builds the level as
// its scene would, plays frames at 60 a second and sends the player's moves as contacts and button
// calls, printing what the screen shows.
using System;
using UnityEngine;
using UnityEngine.UI;

// The level as its scene holds it.
public class Level {

    /// <summary>
    /// Kept so that Main and the tests can press the level's buttons and read its panels once Build
    /// returns.
    /// </summary>
    public GameManager manager;
    public GameConditions conditions;
    public timer_active yes_button;
    public video_btn_script video_button;
    public AdsManager ads;
    public GameObject music_object, cash_label;

    /// <summary>
    /// Host.NewScene empties the scene first, so objects, pending Invokes, the time scale and the
    /// volume left by an earlier level do not carry over. Nothing runs here: the Host calls Awake
    /// and Start only when a frame is played.
    /// </summary>
    public static Level Build () {
        Host.NewScene();
        var level = new Level();
        level.manager = new GameObject("GameManager").AddComponent<GameManager>();
        // Both panels start hidden; GameManager shows one of them when the level ends.
        level.manager.level_failed_panel = Hidden("level failed panel");
        level.manager.level_complete_panel = Hidden("level complete panel");
        level.ads = new GameObject("AdsManager").AddComponent<AdsManager>();

        var conditions = level.conditions = new GameObject("GameConditions").AddComponent<GameConditions>();
        conditions.Timer = 60;
        conditions.Timertext = Label("timer");
        conditions.ShowCoins = Label("checkpoint label").GetComponent<Text>();
        // Only the first checkpoint starts active; J3 expects each pass to hide it and open the
        // next.
        conditions.check_points = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            conditions.check_points[i] = Trigger("checkpoint " + (i + 1), "Untagged");
            conditions.check_points[i].AddComponent<CheckPoints>();
            conditions.check_points[i].SetActive(i == 0);
        }
        // The finish point holds the parking spot.
        conditions.finish_point = Trigger("finish point", "Parking");
        // Hidden at first; J3 expects it to open after the third checkpoint.
        conditions.finish_point.SetActive(false);
        conditions.player = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Prefabs are kept inactive; GameConditions spawns a copy of one.
            conditions.player[i] = Trigger("truck " + i, "Player");
            // Trigger already gave each truck a Collider, so it can be passed in contacts.
            // FindGameObjectWithTag looks only at active objects, so a search for Player finds the
            // spawned copy, never these hidden prefabs.
            conditions.player[i].AddComponent<trigger_player>();
            conditions.player[i].AddComponent<RCC_CarControllerV3>();
            conditions.player[i].SetActive(false);
        }
        conditions.start_point = new GameObject("start point").transform;
        // J1 checks that the spawned vehicle stands at this position.
        conditions.start_point.position = new Vector3(0, 0, -50);

        level.yes_button = new GameObject("Yes button").AddComponent<timer_active>();
        level.yes_button.camera_script = new GameObject("chase camera").AddComponent<RCC_Camera>();
        // Starts off; J2 expects the Yes button to turn it on.
        level.yes_button.camera_script.enabled = false;
        level.video_button = new GameObject("video button").AddComponent<video_btn_script>();
        level.video_button.video_availible_dailog = new GameObject("video dialog");
        level.music_object = new GameObject("music");
        level.music_object.AddComponent<music>();
        level.cash_label = Label("cash");
        level.cash_label.AddComponent<textttt>();
        return level;
    }

    // Plays frames at 60 a second for so many seconds, one frame at the least.
    public static void Play (float seconds) {
        // Frames are 1/60 second long: 1 second gives 60 frames, 3.1 gives 186, and 0.004 rounds
        // to 0 and is raised to 1. Time.deltaTime is the frame length times the time scale, so at
        // scale 0 frames still run but no time passes.
        Host.Frame(1 / 60f, Math.Max(1, (int)Math.Round(seconds * 60)));
    }

    public static GameObject Hidden (string name) {
        var panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }

    public static GameObject Label (string name) {
        var label = new GameObject(name);
        // Main and the tests read what the screen shows from this Text.
        label.AddComponent<Text>();
        return label;
    }

    public static GameObject Trigger (string name, string tag) {
        // The tag is set as the object is made, before anything can search for it.
        var trigger = new GameObject(name) { tag = tag };
        trigger.AddComponent<Collider>();
        return trigger;
    }
}

static class Program {

    /// <summary>
    /// Returns 0 when the level ends on the complete panel and 1 otherwise.
    /// </summary>
    static int Main (string[] args) {
        // The menu's settings, given as pairs such as: GunSelected 1 vol 0 Cash 500
        PlayerPrefs.SetInt("GunSelected", 0);
        PlayerPrefs.SetInt("vol", 1);
        PlayerPrefs.SetInt("Cash", 0);
        // Reads name and value pairs; a trailing name without a value is skipped by the loop's
        // bound, and a value that is not a number makes int.Parse throw.
        for (int i = 0; i + 1 < args.Length; i += 2)
            PlayerPrefs.SetInt(args[i], int.Parse(args[i + 1]));

        var level = Level.Build();
        var conditions = level.conditions;
        // This first second runs Awake and Start, which spawn the vehicle searched for next.
        Level.Play(1);
        var vehicle = GameObject.FindGameObjectWithTag("Player");
        Console.WriteLine("vehicle: " + vehicle.name);
        Console.WriteLine("music: " + (level.music_object.activeSelf ? "on" : "off") + ", volume " + AudioListener.volume);
        Console.WriteLine("cash: " + level.cash_label.GetComponent<Text>().text);
        Console.WriteLine("waiting for Yes, time scale " + Time.timeScale);

        level.yes_button.Active_time();
        Level.Play(1);
        Console.WriteLine("Yes tapped: timer " + Screen(conditions.Timertext) + ", chase camera " + (level.yes_button.camera_script.enabled ? "on" : "off"));

        foreach (var check_point in conditions.check_points)
        {
            // SendMessage calls OnTriggerEnter by reflection on each behaviour of the checkpoint
            // that has one, with the vehicle's Collider as the other party.
            check_point.SendMessage("OnTriggerEnter", vehicle.GetComponent<Collider>());
            Level.Play(1);
            Console.WriteLine(check_point.name + " passed: checkpoint label " + conditions.ShowCoins.text);
        }

        var dialog = level.video_button.video_availible_dailog;
        // Plays one frame at a time until the offer shows or the level fails, so the loop also
        // stops if the countdown runs out first.
        while (!dialog.activeSelf && !level.manager.level_failed_panel.activeSelf)
            Level.Play(1 / 60f);
        Console.WriteLine("timer " + Screen(conditions.Timertext) + ": video dialog " + (dialog.activeSelf ? "shows" : "hidden"));
        // The AdsManager here treats the video as watched at once and ends any pause that waited
        // for it.
        level.video_button.video_add_time();
        Level.Play(1);
        Console.WriteLine("video watched: timer " + Screen(conditions.Timertext));

        // This contact goes the other way: the vehicle's own behaviours receive the finish point's
        // Collider.
        vehicle.SendMessage("OnTriggerEnter", conditions.finish_point.GetComponent<Collider>());
        // 3.1 seconds is just over the three seconds parked after which J5 expects the level to
        // clear.
        Level.Play(3.1f);
        Console.WriteLine("parked at the finish: timer " + Screen(conditions.Timertext));
        bool cleared = level.manager.level_complete_panel.activeSelf;
        Console.WriteLine(cleared ? "level complete panel shows" : level.manager.level_failed_panel.activeSelf ? "level failed panel shows" : "no end panel shows");
        return cleared ? 0 : 1;
    }

    static string Screen (GameObject label) {
        return label.GetComponent<Text>().text;
    }
}
