/*
 * Tests the run and its parts: starting from the yard, enemies breaking under damage with hit
 * points and scores that depend on the mode, stasis, buildings and machines that block the player,
 * top scores kept per mode, coin spending, bullets, and muzzles. Most tests make a real swipe
 * first so that a run with live enemies exists, then drive single components directly.
 * StartOutOfTraining saves and restarts so that the next launch is out of training.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
    // a start after a saved run: out of training, the first character machine unlocked in the yard
    static MainController StartOutOfTraining()
    {
        string dir = Scene.NewDataDir();
        MainController main = Scene.Start(dir);
        main.IsTraining = false;
        // saving then restarting makes the next start load a non-training state, with the first
        // character machine unlocked.
        main.SaveManager.SaveAll();

        main = Scene.Start(dir);
        GachaController gacha = main.PlayerMaker.AllGachaList[0];
        // waits until the machine has landed at y 0 and input is allowed again.
        Scene.Run(main, 600, () => gacha.transform.position.y == 0f && main.Input.InputPermit);
        return main;
    }

    [Fact]
    public void ASwipeOutOfTheYardBeginsTheRunAndTheShotsBreakEnemiesForScore()
    {
        MainController main = Scene.Start(Scene.NewDataDir());

        Program.Swipe(0f, 300f, 30);
        Assert.True(main.IsBegin);
        // the menu is hidden once the run begins.
        Assert.False(main.InGameUI.transform.Find("Menus").gameObject.activeInHierarchy);

        for (int i = 0; i < 40 && main.Score.Score == 0; i++) {
            Program.Swipe(0f, 300f, 30);
        }
        Assert.True(main.Score.Score > 0);
        // the score label shows the same number as the score.
        Assert.Equal(main.Score.Score.ToString(), main.Score.transform.Find("TextScore").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void AnEnemyBreaksAtNoHpLeftWithTheScoreOfTheModeAndAStasisShotStopsIt()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        Program.Swipe(0f, 300f, 30);
        EnemyController[] enemies = main.LiveEnemies.ToArray();
        Assert.True(enemies.Length >= 4);
        // limits 500 units out on every side keep the test's enemies within bounds.
        BreakObjInitSetting setting = new BreakObjInitSetting { limitUp = 500f, limitDown = -500f, limitRight = 500f, limitLeft = -500f };

        // normal: hp 45, score 200 (the boss NemesisA's values)
        BreakObject normal = enemies[0].GetComponent<BreakObject>();
        normal.StartRun(45, 90, 200, 500, setting, main.Particle.dataEnemyBreak1);
        // 44 damage out of 45 hit points leaves the enemy alive and adds no score; the last point
        // breaks it and adds 200.
        normal.Damage(44, 0f);
        Assert.Contains(enemies[0], main.LiveEnemies);
        Assert.Equal(0, main.Score.Score);
        normal.Damage(1, 0f);
        Assert.DoesNotContain(enemies[0], main.LiveEnemies);
        Assert.Equal(200, main.Score.Score);

        // hard: hp 90, score 500; -1 keeps the normal values
        main.SwitchMode();
        BreakObject hard = enemies[1].GetComponent<BreakObject>();
        hard.StartRun(45, 90, 200, 500, setting, main.Particle.dataEnemyBreak1);
        // in hard mode the second hit points value, 90, applies: 45 is not enough, and 90 breaks
        // it for 500 more, 700 in all.
        hard.Damage(45, 0f);
        Assert.Contains(enemies[1], main.LiveEnemies);
        hard.Damage(45, 0f);
        Assert.DoesNotContain(enemies[1], main.LiveEnemies);
        Assert.Equal(700, main.Score.Score);
        BreakObject same = enemies[2].GetComponent<BreakObject>();
        // with -1 for the hard values, hard mode uses hp 3 and score 10, so 3 damage breaks it and
        // the total reaches 710.
        same.StartRun(3, -1, 10, -1, setting, main.Particle.dataEnemyBreak1);
        same.Damage(3, 0f);
        Assert.Equal(710, main.Score.Score);

        // stasis: the enemy stays where it is while time runs, and keeps its hp
        EnemyController stayed = enemies[3];
        stayed.GetComponent<BreakObject>().StartRun(5, -1, 10, -1, setting, main.Particle.dataEnemyBreak1);
        // a 5 second stay outlasts the swipe that follows, so the enemy's position must stay the
        // same.
        stayed.GetComponent<BreakObject>().Stay(new StasisData { stayDuration = 5f }, null, 0f);
        Vector3 pos = stayed.transform.position;
        Program.Swipe(0f, 300f, 30);
        Assert.Contains(stayed, main.LiveEnemies);
        Assert.Equal(pos, stayed.transform.position);
    }

    [Fact]
    public void ThePlayerIsHeldOutOfABuildingAndAMachineRunsOnceWhileThePlayerPushesIntoIt()
    {
        MainController main = StartOutOfTraining();

        // a building raised behind the player in the yard, as CityMaker raises one in a run
        BuildingController buil = main.GetComponentInChildren<CityMaker>().transform.Find("Dead").GetChild(0).GetComponent<BuildingController>();
        buil.gameObject.SetActive(true);
        // the Rect covers x -10 to 10 and z -27 to -23, across the player's path down from the
        // yard.
        buil.StartRun(BuilType.NOMAL, new Vector3(20f, 4f, 4f), new Rect(-10f, -27f, 20f, 4f), 0.1f, 0f, new BreakObjInitSetting { initPos = new Vector3(0f, 0f, -25f) });
        for (int i = 0; i < 5; i++) {
            Program.Swipe(0f, -400f, 40);
        }
        // five downward swipes stop the player at z -22, one unit short of the Rect's edge at -23,
        // instead of going through.
        Assert.Equal(-22f, main.PlayerPos.z, 3);

        // the first character machine (x 6 to 10, z 8 to 12), walked into from below
        main.Score.AddCoin(1000);
        PlayerGachaController gacha = (PlayerGachaController)main.PlayerMaker.AllGachaList[0];
        Program.Swipe(300f, 0f, 20);
        // after a step to the side, the player swipes up until coins are spent, at most eight
        // times.
        for (int i = 0; i < 8 && main.Score.CoinCount == 1000; i++) {
            Program.Swipe(0f, 400f, 40);
        }
        Assert.Equal(1000 - gacha.GachaData.price, main.Score.CoinCount);
        Program.Swipe(0f, 400f, 40);
        Program.Swipe(0f, 400f, 40);
        // pushing on into the machine charges nothing more; the player is held at z 7, one unit
        // below the machine's edge at 8.
        Assert.Equal(1000 - gacha.GachaData.price, main.Score.CoinCount);
        Assert.Equal(7f, main.PlayerPos.z, 3);
        // walking into a machine does not begin a run.
        Assert.False(main.IsBegin);
    }

    [Fact]
    public void ANewBestIsCountedAgainstTheTopScoreOfTheCurrentMode()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        main.IsTraining = false;

        // a run of the given score: whether it was a new best
        Func<int, bool> run = score => {
            main.BeginGame();
            main.Score.AddScore(score);
            // IsNewBest is read before GameOver and ResetGame, while the run's score is still
            // current.
            bool isNewBest = main.Score.IsNewBest;
            main.Score.GameOver();
            main.ResetGame();
            return isNewBest;
        };

        Assert.True(run(120));
        main.SwitchMode();
        // the first hard run beats the hard top score of 0, but 50 in normal mode does not beat
        // 120.
        Assert.True(run(50));
        main.SwitchMode();
        Assert.False(run(50));
        Assert.Equal(120, main.Score.TopScore);
        Assert.Equal(50, main.Score.TopScoreHard);
        Scene.Run(main, 10);
    }

    [Fact]
    public void CoinsAreNotSpentBeyondThoseThereAre()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        main.Score.AddCoin(5);

        // spending 6 of 5 coins is refused and returns false, leaving the count at 5; spending
        // exactly 5 leaves 0.
        Assert.False(main.Score.AddCoin(-6));
        Assert.Equal(5, main.Score.CoinCount);
        Assert.True(main.Score.AddCoin(-5));
        Assert.Equal(0, main.Score.CoinCount);
    }

    // enemy bullets fired backwards, away from the enemies, whose particles keep their own colour
    [Fact]
    public void BulletsFlashWithoutParticleColourAndABulletOutOfTimeStaysParked()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        Program.Swipe(0f, 300f, 30);
        // the bullets start 5 units behind the player and 3 units up, and turn 180 degrees to fly
        // backwards.
        Vector3 pos = main.PlayerPos + new Vector3(0f, 3f, -5f);
        Vector3 back = new Vector3(0f, 180f, 0f);
        GameObject prefab = main.MuzzleManager.goEnemyBullet;

        // a flashing bullet and a beam bullet only have to be created and updated without
        // throwing, which Scene.Run checks.
        main.CreateBullet(null, new BulletData { prefab = prefab, changeParticleColor = false, isFlush = true }, pos, back, null);
        main.CreateBullet(null, new BulletData { prefab = prefab, changeParticleColor = false, beamData = new BeamData() }, pos, back, null);
        main.CreateBullet(null, new BulletData { prefab = prefab, changeParticleColor = false, isHitFlush = true, limitSecond = 0.1f }, pos, back, null);
        // the bullet with a 0.1 second limit was created last, so it is the last live enemy
        // bullet.
        BulletController timed = main.LiveEnemyBullets.Last();
        Program.Swipe(0f, 300f, 30);
        Scene.Run(main, 1);
        Assert.False(timed.gameObject.activeSelf);
        // once its time is up, the bullet is deactivated and parked at y -3000.
        Assert.Equal(new Vector3(0f, -3000f, 0f), timed.transform.position);
    }

    [Fact]
    public void AMuzzleUnderATurnedBodySpreadsItsLinesSidewaysAndARotatingMuzzleAimsWithinItsRange()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        Program.Swipe(0f, 300f, 30);

        GameObject body = new GameObject("Body");
        // the body is turned 90 degrees about y, so the muzzle's right axis is turned with it.
        body.transform.eulerAngles = new Vector3(0f, 90f, 0f);
        MuzzleController muzzle = new GameObject("Muzzle").AddComponent<MuzzleController>();
        muzzle.transform.parent = body.transform;
        muzzle.SetParams(new MuzzleData { lineCount = 2, lineMargin = 2f, bulletData = new BulletData { prefab = main.MuzzleManager.goEnemyBullet } });
        muzzle.ShotOne();
        int count = main.LiveEnemyBullets.Count;
        Vector3 spread = main.LiveEnemyBullets[count - 1].transform.position - main.LiveEnemyBullets[count - 2].transform.position;
        // the two lines are 2 units apart along the muzzle's right axis, compared to 3 decimal
        // places.
        Assert.Equal(2f, Vector3.Dot(spread, muzzle.transform.right), 3);

        // a rotating muzzle aims at the nearest enemy in its x range (5 each side), away from the wave
        RotateMuzzleController rotate = new GameObject("RotateMuzzle").AddComponent<RotateMuzzleController>();
        rotate.speedY = 10f;
        // the muzzle is placed 60 units to the side of the player.
        rotate.transform.position = main.PlayerPos + new Vector3(60f, 0f, 0f);
        // the x range runs from 5 units left of the muzzle to 5 units right of it.
        rotate.Init(false, -5f, 5f);
        Transform near = main.LiveEnemies[0].transform;
        Transform far = main.LiveEnemies[1].transform;
        near.position = rotate.transform.position + new Vector3(0f, 0f, 10f);
        far.position = rotate.transform.position + new Vector3(0f, 0f, 30f);
        Action aim = () => {
            for (int i = 0; i < 120; i++) {
                // the forced time scale is set again before every update, so each of the 120
                // updates runs at scale 1.
                main.ForceTimeScale = 1f;
                rotate.OrgUpdate();
            }
        };
        aim();
        Assert.Equal(1f, rotate.transform.forward.z, 3);
        // the nearest leaves the range: the muzzle turns to the one left in it
        near.position += new Vector3(8f, 0f, 0f);
        aim();
        Assert.Equal(1f, rotate.transform.forward.z, 3);
    }
}
