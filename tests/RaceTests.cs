/*
 * Checks the race scripts by laying out only the triggers, car bodies and labels each one needs
 * and sending them calls by hand, with Level.Pass standing in for a physics trigger crossing. Laps
 * come from flag and checkpoint crossings, positions from detector passes counted per body, and
 * the finish from the player's fourth flag crossing together with DetectAI's count of rivals. The
 * last two tests cover braking by key or touch and righting a flipped car.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Level
{
    [Fact]
    public void PauseFreezesAndResumeRestoresTime()
    {
        // Pause stops time and resume restores the normal scale.
        Make<btnPause>("Pause").gameObject.SendMessage("OnClick");
        Assert.Equal(0, Time.timeScale);
        Make<BackScript>("Resume").gameObject.SendMessage("OnClick");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartReloadsTrackAndQuitGoesToLevelZero()
    {
        Application.LoadLevel(3);
        Time.timeScale = 0;
        // Restart reloads the loaded level, here 3, and sets time back to 1, as quitting does.
        Make<btnRestart>("Restart").gameObject.SendMessage("OnClick");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        Make<btnQuit>("Quit").gameObject.SendMessage("OnClick");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LapLabelShowsPlayerLaps()
    {
        CarGameScript player = Make<CarGameScript>("Player", "Player");
        Collider body = Body(player.gameObject, "PlayerPos");
        LapValue lap = Make<LapValue>("Lap");
        lap.gameObject.AddComponent<UILabel>();
        Collider flag = Make<Collider>("Start flag", "StartFlag"), checkpoint = Make<Collider>("Checkpoint", "CheckPoint");
        player.gameObject.SendMessage("Start");
        // Flag, checkpoint, flag: the first flag crossing starts lap 1, the second, after the
        // checkpoint, starts lap 2, shown out of three.
        Pass(body, flag);
        Pass(body, checkpoint);
        Pass(body, flag);
        lap.gameObject.SendMessage("Update");
        Assert.Equal("2/3", Label(lap));
    }

    [Fact]
    public void RivalLapsCountOnlyAfterCheckpointAndEndAtFour()
    {
        EnemyGameScript car = Make<EnemyGameScript>("AI-1");
        Collider body = Body(car.gameObject, "AIPos");
        Collider flag = Make<Collider>("Start flag", "StartFlag"), checkpoint = Make<Collider>("Checkpoint", "CheckPoint");
        car.gameObject.SendMessage("Start");
        Pass(body, flag);
        // A second flag crossing with no checkpoint in between doesn't count.
        Pass(body, flag);
        Assert.Equal(1, car.LapCount);
        // Five full rounds would reach lap 6, but the count stops at 4, the value that marks the
        // end of lap 3.
        for (int crossing = 0; crossing < 5; crossing++)
        {
            Pass(body, checkpoint);
            Pass(body, flag);
        }
        Assert.Equal(4, car.LapCount);
    }

    static PositionDetector Detector(bool typeAI)
    {
        BoxCollider box = Make<BoxCollider>("Detector", "PositionDetector");
        PositionDetector detector = box.gameObject.AddComponent<PositionDetector>();
        detector.typeAI = typeAI;
        // Start fills in bCol, the trigger the tests pass cars through.
        box.gameObject.SendMessage("Start");
        return detector;
    }

    [Fact]
    public void PositionLabelCountsRivalsWithMorePasses()
    {
        lblPosition label = Make<lblPosition>("Position");
        label.gameObject.AddComponent<UILabel>();
        Collider player = Body(new GameObject("Player"), "PlayerPos");
        Collider[] ai = new Collider[5];
        for (int i = 0; i < 5; i++)
            ai[i] = Body(new GameObject("AI-" + (i + 1)), "AIPos");
        label.Player = player.gameObject;
        label.AI1 = ai[0].gameObject;
        label.AI2 = ai[1].gameObject;
        label.AI3 = ai[2].gameObject;
        label.AI4 = ai[3].gameObject;
        label.AI5 = ai[4].gameObject;
        PositionDetector aiDetector = Detector(true), playerDetector = Detector(false);
        // Two rivals pass the AI detector; the player's pass there isn't counted, so it stands 1 +
        // 2 = 3rd.
        Pass(ai[1], aiDetector.bCol);
        Pass(ai[3], aiDetector.bCol);
        Pass(player, aiDetector.bCol);
        label.gameObject.SendMessage("Update");
        Assert.Equal("3rd", Label(label));
        // Now the player has one pass and each rival at most one; a tie puts no one ahead, so it
        // shows 1st.
        Pass(player, playerDetector.bCol);
        label.gameObject.SendMessage("Update");
        Assert.Equal("1st", Label(label));
    }

    [Fact]
    public void PlayerDetectorCountsOnceUntilResetLine()
    {
        PositionDetector detector = Detector(false);
        Collider player = Body(new GameObject("Player"), "PlayerPos");
        Collider line = Make<Collider>("Reset line");
        line.gameObject.AddComponent<ResetPosColliders>();
        line.gameObject.SendMessage("Start");
        Pass(player, detector.bCol);
        // The second pass is ignored until the reset line is crossed.
        Pass(player, detector.bCol);
        Assert.Equal(1, ((PosCounter)player.GetComponent(typeof(PosCounter))).carPos);
        Pass(player, line);
        Pass(player, detector.bCol);
        Assert.Equal(2, ((PosCounter)player.GetComponent(typeof(PosCounter))).carPos);
    }

    [Fact]
    public void FinishShowsPlaceBehindRivalsThatFinishedFirst()
    {
        Collider flag = Make<Collider>("Start flag", "StartFlag"), checkpoint = Make<Collider>("Checkpoint", "CheckPoint");
        CarGameScript player = Make<CarGameScript>("Player", "Player");
        player.detectAI = flag.gameObject.AddComponent<DetectAI>();
        Collider body = Body(player.gameObject, "PlayerPos");
        GameObject panel = new GameObject("Result") { active = false };
        panel.AddComponent<UILabel>();
        lblPlacement placement = panel.AddComponent<lblPlacement>();
        player.resultPanel = panel;
        player.gameObject.SendMessage("Start");
        Collider ai1 = Body(new GameObject("AI-1"), "AIPos"), ai2 = Body(new GameObject("AI-2"), "AIPos"), ai3 = Body(new GameObject("AI-3"), "AIPos");
        // In each round AI-1 and AI-2 cross the flag before the player, AI-3 only in the first
        // three; the player's fourth flag crossing ends lap 3.
        for (int crossing = 0; crossing < 4; crossing++)
        {
            Pass(ai1, flag);
            Pass(ai2, flag);
            if (crossing < 3)
                Pass(ai3, flag);
            Assert.False(panel.active);
            Pass(body, flag);
            Pass(body, checkpoint);
        }
        // Two rivals had crossed four times by then, so the place is 2 + 1.
        Assert.True(panel.active);
        // Awake and Start are sent by hand, as Frame would send them to a panel just shown.
        panel.SendMessage("Awake");
        panel.SendMessage("Start");
        Assert.Equal("3rd", Label(placement));
    }

    [Fact]
    public void YKeyOrBrakeButtonSlowsPlayerCar()
    {
        GameObject car = new GameObject("Player");
        Rigidbody rigidbody = car.AddComponent<Rigidbody>();
        rigidbody.velocity = new Vector3(0, 0, 20);
        car.AddComponent<CarControleScript>();
        car.AddComponent<CarControleNitro>();
        TochScript touch = Make<TochScript>("Touch", parent: car);
        touch.buttonBrake = new Rect(0, 0, 100, 50);
        touch.gameObject.SendMessage("Start");
        Input.keys.Add(KeyCode.Y);
        touch.gameObject.SendMessage("Update");
        // Y held in Update sets braked; FixedUpdate takes 20 to 20 * 0.9 = 18.
        car.SendMessage("FixedUpdate");
        Assert.Equal(18, rigidbody.velocity.z, 3);
        Input.keys.Clear();
        // With the key released, the speed stays 18.
        touch.gameObject.SendMessage("Update");
        car.SendMessage("FixedUpdate");
        Assert.Equal(18, rigidbody.velocity.z, 3);
        Input.touch = new Vector3(50, 25, 0);
        // The touch at (50, 25) lies in the button's 100 by 50 rect, so OnGUI brakes: 18 * 0.9 =
        // 16.2.
        touch.gameObject.SendMessage("OnGUI");
        car.SendMessage("FixedUpdate");
        Assert.Equal(16.2, rigidbody.velocity.z, 3);
    }

    [Fact]
    public void FlippedCarIsSetUpright()
    {
        FlipPlayer flip = Make<FlipPlayer>("Player");
        // Roll angles read back from 0 to 360: 50 and -50 (read as 310) are kept, -110 (250) and
        // 120 are set to 0, and the heading of 90 is kept each time.
        foreach ((float z, float after) in new[] { (50f, 50f), (-50f, 310f), (-110f, 0f), (120f, 0f) })
        {
            flip.transform.localEulerAngles = new Vector3(10, 90, z);
            flip.gameObject.SendMessage("Update");
            Assert.Equal(after, flip.transform.localEulerAngles.z, 0.01);
            Assert.Equal(90, flip.transform.localEulerAngles.y, 0.01);
        }
    }
}
