// The start: it stands in for Unity's part, which is not rebuilt. It lays out in code the objects each
// level's scene would hold, sends them the calls Unity and NGUI send, and plays one short session,
// printing what the screen would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Every object Make creates, by name; a repeated name replaces the entry, and entries from
    /// earlier levels stay, so lookups after a level load still find the new level's objects by
    /// their names.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    /// <summary>
    /// Objects already sent Awake and Start; HashSet.Add returns false for a repeat, so each object
    /// wakes once, and one made inactive wakes in the first frame it is active.
    /// </summary>
    static readonly HashSet<GameObject> woken = new HashSet<GameObject>();
    /// <summary>
    /// The price of car n is prices[n - 1]; car 1 costs nothing.
    /// </summary>
    static readonly int[] prices = { 0, 400, 1000, 2000, 3500, 5000 };
    /// <summary>
    /// Index 0 is the player; pace and progress use the same order.
    /// </summary>
    static readonly string[] cars = { "Player", "AI-1", "AI-2", "AI-3", "AI-4", "AI-5" };
    // Track steps a frame for the AI cars; the player's comes from its Rigidbody.
    static readonly float[] pace = { 0, 0.6f, 0.55f, 0.48f, 0.4f, 0.38f };
    // The triggers round the track, in order; the cars start just behind the start flag.
    static readonly string[][] track = {
        new[] { "Start flag" }, new[] { "AI detector 1", "Player detector 1" }, new[] { "Checkpoint" },
        new[] { "AI detector 2", "Player detector 2" }, new[] { "Reset line" } };
    /// <summary>
    /// Track steps passed by each car: step s means trigger group s % 5, so one lap is five steps
    /// and 15 ends lap 3.
    /// </summary>
    static readonly float[] progress = new float[6];
    static string screen;

    /// <summary>
    /// Registers the object under its name; with no parent it stays a root, and the root is what a
    /// level load checks to decide what it keeps.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.parent = parent?.transform;
        return named[name] = g;
    }

    /// <summary>
    /// Finds the first component that is a T or derives from it, so Get&lt;Collider&gt; also
    /// returns a detector's BoxCollider.
    /// </summary>
    static T Get<T>(string name) where T : Component => (T)named[name].GetComponent(typeof(T));

    static string Label(string name) => Get<UILabel>(name).text;

    /// <summary>
    /// Runs inside Application.LoadLevel after the old objects are dropped; every level above 1,
    /// including tracks 2 to 4, gets the same race layout.
    /// </summary>
    static void Lay(int level)
    {
        Console.WriteLine("level " + level + " loaded");
        if (level == 0)
            Make("Splash").AddComponent<btnSplash>();
        else if (level == 1)
            Menu();
        else
            Race();
    }

    static void Menu()
    {
        GameObject menu = Make("Menu"), ui = Make("UI Root");
        menu.AddComponent<PPMGMT>();
        menu.AddComponent<neversleep>();
        ui.AddComponent<UIRoot>();
        // As MenuTests checks, SceneStart's Awake keeps this UI root through later loads and sends
        // Refresh to what lies under it.
        menu.AddComponent<SceneStart>().UIVar = ui;
        GameObject shopPanel = Make("Shop panel"), dialog = Make("Buy dialog");
        // Hidden until a shop button opens it for an affordable car.
        dialog.active = false;
        for (int car = 1; car <= 6; car++)
        {
            Make("Car " + car).AddComponent<GarageSelected>().ThisCar = car;
            btnShop shop = Make("Shop " + car, parent: shopPanel).AddComponent<btnShop>();
            shop.carNo = car;
            shop.carPrice = prices[car - 1];
            shop.panel2 = dialog;
            // Car 1 is free, so it gets no price tag; Garage reads tags 2 to 6 only.
            if (car == 1)
                continue;
            pctMoney tag = Make("Price " + car, parent: shopPanel).AddComponent<pctMoney>();
            tag.CarNumber = car;
            tag.ThisObject = tag.gameObject;
        }
        Make("Marker", parent: shopPanel).AddComponent<pctSelect>();
        btnYes yes = Make("Yes", parent: dialog).AddComponent<btnYes>();
        yes.panel1 = shopPanel;
        yes.panel2 = dialog;
        btnNo no = Make("No", parent: dialog).AddComponent<btnNo>();
        no.panel1 = shopPanel;
        no.panel2 = dialog;
        GameObject tracks = Make("Track panel"), loading = Make("Loading panel");
        loading.active = false;
        Track1 one = Make("Track 1", parent: tracks).AddComponent<Track1>();
        Track2 two = Make("Track 2", parent: tracks).AddComponent<Track2>();
        Track3 three = Make("Track 3", parent: tracks).AddComponent<Track3>();
        one.loadPanel = two.loadPanel = three.loadPanel = loading;
        one.thisPanel = two.thisPanel = three.thisPanel = tracks;
        Make("More games").AddComponent<MoreGames>();
    }

    /// <summary>
    /// Tags are what the scripts look for; each car is a root with a Rigidbody and a tagged body
    /// child counting positions; rivals get EnemyGameScript, the player its subclass CarGameScript.
    /// </summary>
    static void Race()
    {
        Make("Start flag", "StartFlag").AddComponent<Collider>();
        Make("Checkpoint", "CheckPoint").AddComponent<Collider>();
        Make("Reset line").AddComponent<Collider>();
        named["Reset line"].AddComponent<ResetPosColliders>();
        for (int spot = 1; spot <= 2; spot++)
            foreach (string kind in new[] { "AI", "Player" })
            {
                GameObject detector = Make(kind + " detector " + spot, "PositionDetector");
                detector.AddComponent<BoxCollider>();
                detector.AddComponent<PositionDetector>().typeAI = kind == "AI";
            }
        foreach (string car in cars)
        {
            GameObject root = Make(car, car == "Player" ? "Player" : "Untagged");
            root.AddComponent<Rigidbody>();
            Make(car + " body", car == "Player" ? "PlayerPos" : "AIPos", root).AddComponent<Collider>();
            named[car + " body"].AddComponent<PosCounter>();
            if (car != "Player")
                root.AddComponent<EnemyGameScript>();
        }
        GameObject player = named["Player"], result = Make("Result panel");
        CarGameScript race = player.AddComponent<CarGameScript>();
        // The finish reads this count of rival flag crossings to fix the player's place.
        race.detectAI = named["Start flag"].AddComponent<DetectAI>();
        race.resultPanel = result;
        player.AddComponent<CarControleScript>();
        player.AddComponent<CarControleNitro>();
        player.AddComponent<FlipPlayer>();
        player.AddComponent<TochScript>().buttonBrake = new Rect(20, 380, 120, 60);
        // Drive moves the player velocity.z / 40 steps a frame: 20 gives 0.5.
        Get<Rigidbody>("Player").velocity = new Vector3(0, 0, 20);
        // Being inactive, the panel is neither woken nor sent calls until the finish shows it.
        result.active = false;
        result.AddComponent<UILabel>();
        result.AddComponent<lblPlacement>();
        Make("Lap label").AddComponent<UILabel>();
        named["Lap label"].AddComponent<LapValue>();
        Make("Position label").AddComponent<UILabel>();
        lblPosition position = named["Position label"].AddComponent<lblPosition>();
        position.Player = named["Player body"];
        position.AI1 = named["AI-1 body"];
        position.AI2 = named["AI-2 body"];
        position.AI3 = named["AI-3 body"];
        position.AI4 = named["AI-4 body"];
        position.AI5 = named["AI-5 body"];
        Make("Pause").AddComponent<btnPause>();
        Make("Resume").AddComponent<BackScript>();
        Make("Restart").AddComponent<btnRestart>();
        Make("Quit").AddComponent<btnQuit>();
        // Start half a step behind: for the player, floor(-0.5) + 1 = 0 and -0.5 + 0.5 = 0, so its
        // first frame crosses step 0, the start flag.
        Array.Fill(progress, -0.5f);
    }

    // One frame: new objects wake and start, then the calls Unity sends every frame.
    static void Frame()
    {
        // All fresh objects get Awake before any gets Start; objects made during these calls wait
        // for the next frame.
        List<GameObject> fresh = GameObject.loaded.Where(g => g.active && woken.Add(g)).ToList();
        fresh.ForEach(g => g.SendMessage("Awake"));
        fresh.ForEach(g => g.SendMessage("Start"));
        // The list is copied for each call, since a script can load a level mid-pass and change
        // GameObject.loaded.
        foreach (string call in new[] { "FixedUpdate", "Update", "OnGUI" })
            foreach (GameObject g in GameObject.loaded.ToArray())
                g.SendMessage(call);
    }

    static void Click(string name)
    {
        Console.WriteLine("> click " + name);
        // Then one frame, so objects a click shows or a level load lays out wake at once.
        named[name].SendMessage("OnClick");
        Frame();
    }

    // Each car moves on at its pace and enters each active trigger it reaches, up to the end of lap 3.
    static void Drive()
    {
        for (int c = 0; c < cars.Length; c++)
        {
            // Scaled by Time.timeScale, so no car moves while paused at 0.
            float to = progress[c] + (c == 0 ? Get<Rigidbody>("Player").velocity.z / 40 : pace[c]) * Time.timeScale;
            // Each whole step after the current one up to the new progress: from 0.6 to 1.2 that
            // is step 1, the two detectors.
            for (int step = (int)Math.Floor(progress[c]) + 1; step <= Math.Min(to, 15); step++)
                foreach (string trigger in track[step % track.Length])
                {
                    Collider body = Get<Collider>(cars[c] + " body"), hit = Get<Collider>(trigger);
                    // An inactive trigger gets no crossing.
                    if (!hit.active)
                        continue;
                    // Both sides hear of it, as in Unity: the trigger gets the car's body, the car
                    // root gets the trigger.
                    hit.gameObject.SendMessage("OnTriggerEnter", body);
                    named[cars[c]].SendMessage("OnTriggerEnter", hit);
                }
            // Held at 15, so no car passes the end of lap 3.
            progress[c] = Math.Min(to, 15);
        }
    }

    static void Garage()
    {
        int car = PlayerPrefs.GetInt("Selected");
        // Numbers of the cars whose price tag is still shown.
        string tags = string.Join(" ", Enumerable.Range(2, 5).Where(n => named["Price " + n].active));
        Console.WriteLine($"garage: car {car} selected, shown at {named["Car " + car].transform.localPosition}, " +
            $"marker at {named["Marker"].transform.localPosition}; money {PlayerPrefs.GetInt("Money")}; price tags on cars {tags}; " +
            $"buy dialog {(named["Buy dialog"].active ? "shown" : "hidden")}");
    }

    static void Main()
    {
        // Set before any load, so LoadLevel can lay out each level.
        Application.levelLoading = Lay;
        Time.deltaTime = 0.02f;
        // Money won in earlier sessions, already in the save.
        PlayerPrefs.SetInt("Money", 1200);
        Application.LoadLevel(0);
        Frame();
        // The splash click loads level 1, the menu.
        Click("Splash");
        Garage();
        // Car 3 costs 1000 and the save holds 1200, so the buy dialog opens; Yes then leaves 200.
        Click("Shop 3");
        Garage();
        Click("Yes");
        Garage();
        // Car 5 costs 3500, more than the 200 left, so no dialog opens.
        Click("Shop 5");
        Garage();
        Click("More games");
        // Loads level 3, laid out by Race.
        Click("Track 2");
        // Runs until the player's finish shows the result panel.
        for (int frame = 1; !named["Result panel"].active; frame++)
        {
            // Pause at frame 10 sets the time scale to 0 and resume at 13 sets it back to 1, so
            // frames 10 to 12 move nobody.
            if (frame == 10)
                Click("Pause");
            if (frame == 13)
                Click("Resume");
            if (frame == 10 || frame == 13)
                Console.WriteLine("time scale " + Time.timeScale);
            // Y is held for this frame only: TochScript sets braked in this frame's Update, and
            // the next frame's FixedUpdate cuts the speed from 20 to 18.
            if (frame == 16)
                Input.keys.Add(KeyCode.Y);
            Drive();
            Frame();
            // Cleared after the frame so a key counts only once.
            Input.keys.Clear();
            string now = $"lap {Label("Lap label")}, position {Label("Position label")}, speed {Get<Rigidbody>("Player").velocity.z}";
            // Prints only when the screen line changes.
            if (now != screen)
                Console.WriteLine(screen = now);
        }
        Frame();
        Console.WriteLine("finished: place " + Label("Result panel"));
        Click("Quit");
    }
}
