/*
 * Tests what follows a lost run: which board the loss shows, what its buttons do, and what is kept
 * or saved afterwards. Each test starts the game from a fresh data directory, and restarting with
 * the same directory stands for the next launch. StartRun leaves the yard with a swipe. Lose then
 * steps frames until the standing character is caught and a board shows. Click presses a button on
 * that board, and SkipToYard waits until the yard is usable again. Every helper works on the
 * MainController returned by the last Scene.Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoseTests
{
    // beside the yard's default character, where a touch does not elect it
    private static readonly Vector3 Aside = new Vector3(8f, 0f, -7f);

    // out of training: a swipe up leaves the yard and the run begins
    private static MainController StartRun(string dir, int coins = 0)
    {
        MainController main = Scene.Start(dir);
        // training is turned off before the swipe, because the training run ends with the title
        // board instead of a loss board.
        main.IsTraining = false;
        main.Score.AddCoin(coins);
        Program.Swipe(0f, 900f, 90);
        // fails here if the swipe did not carry the character out of the yard.
        Assert.True(main.IsBegin);
        return main;
    }

    private static Transform Bord(MainController main, string name)
    {
        // Find matches a direct child by name and returns null if there is none, so a misspelt
        // name fails at the .gameObject that follows.
        return main.OutGame.transform.Find(name);
    }

    // the character stands still until the pursuer reaches it; then the board that the loss shows
    private static Transform Lose(MainController main)
    {
        // stops as soon as play ends; Scene.Run then asserts that it did within 1500 frames.
        Scene.Run(main, 1500, () => !main.IsPlay);
        Func<Transform> shown = () => {
            // ContinueBord is checked first, and only one of the two boards is expected to be
            // active.
            foreach (string name in new[] { "ContinueBord", "GameOverBord" }) {
                if (Bord(main, name).gameObject.activeSelf) {
                    return Bord(main, name);
                }
            }
            return null;
        };
        // the board can appear a few frames after play stops, so its appearance is polled for up
        // to 120 frames.
        Scene.Run(main, 120, () => shown() != null);
        return shown();
    }

    private static void Click(Transform bord, string path)
    {
        // each option group on a board has a child named Button; its onClick is invoked directly,
        // with no frame stepped afterwards.
        bord.Find(path + "/Button").GetComponent<Button>().onClick.Invoke();
    }

    // back in the yard, after the unlock animations of the machines that the score opened
    private static void SkipToYard(MainController main, Transform gameOverBord)
    {
        Click(gameOverBord, "Skips");
        // play resumes in the yard without a run begun before the input permit is awaited.
        Scene.Run(main, 300, () => main.IsPlay && !main.IsBegin);
        Scene.Run(main, 2);
        // input stays off during the unlock animations, up to 900 frames.
        Scene.Run(main, 900, () => main.Input.InputPermit);
    }

    [Fact]
    public void LosingARunAndPayingCoinsToContinuePlaysOn()
    {
        // 50 coins cover the continue price; a score of 150 is over the 100 needed for a continue
        // to be offered.
        MainController main = StartRun(Scene.NewDataDir(), 50);
        PlayerController player = main.CurPlayer;
        main.Score.AddScore(150);
        // on into the enemies
        for (int i = 0; i < 60 && main.IsPlay; i++) {
            Program.Swipe(0f, 200f, 30);
        }
        Transform bord = Bord(main, "ContinueBord");
        Scene.Run(main, 120, () => bord.gameObject.activeSelf);
        int score = main.Score.Score;
        // the top score already holds the run's score while the continue is offered.
        Assert.Equal(score, main.Score.TopScore);
        // 10 is the lowest price, and it applies at a score of 150.
        Assert.Equal("10", bord.Find("Coins/Imgs/TextCoinCount").GetComponent<Text>().text);

        int coins = main.Score.CoinCount;
        Click(bord, "Coins");
        Assert.Equal(coins - 10, main.Score.CoinCount);
        Scene.Run(main, 60, () => main.IsPlay);
        // the continue keeps the same character object instead of making a new one.
        Assert.Same(player, main.CurPlayer);
        Assert.True(player.gameObject.activeSelf);

        // out of the enemies where it stands again
        float x = main.PlayerPos.x;
        Program.Swipe(300f, 0f, 30);
        Assert.True(main.IsPlay && main.IsBegin);
        // a 300 pixel sideways swipe carries the character more than 5 units across, and the score
        // is not reset.
        Assert.True(main.PlayerPos.x > x + 5f);
        Assert.True(main.Score.Score >= score);
    }

    [Fact]
    public void LosingAndSkippingReturnsToTheYardWithTheTopScoreSavedAndALifeSpent()
    {
        string dir = Scene.NewDataDir();
        MainController main = Scene.Start(dir);
        main.IsTraining = false;
        // a GON1 character is made at Aside and then made current, so the run is played with it.
        PlayerController gon = main.PlayerMaker.CreateOne(main.PlayerMaker.DataManager.gon1, Aside, Aside);
        main.PlayerMaker.ChangePlayer(gon);
        Program.Swipe(0f, 900f, 90);
        main.Score.AddScore(60);

        Transform bord = Lose(main);
        Assert.Equal("GameOverBord", bord.name);
        // the score text is polled until it reads 60, because it may not show the final value at
        // once.
        Scene.Run(main, 120, () => bord.Find("TextScore").GetComponent<Text>().text == "60");
        Assert.Equal("WAVE 1", bord.Find("TextWave").GetComponent<Text>().text);
        Assert.Equal("NEW TOP !", bord.Find("TextNewTop").GetComponent<Text>().text);

        SkipToYard(main, bord);
        Assert.Same(gon, main.CurPlayer);

        // restarting with the same directory checks what was saved: the top score, the character,
        // and one life spent from the 3 that a new GON1 has.
        main = Scene.Start(dir);
        Assert.Equal(60, main.Score.TopScore);
        Assert.Equal(PlayerType.GON1, main.CurPlayer.Data.type);
        Assert.Equal(2, main.CurPlayer.Life);
    }

    [Fact]
    public void ACharacterOnItsLastLifeIsGoneAfterTheRunAndTheDefaultComesBack()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        main.IsTraining = false;
        PlayerController gon = main.PlayerMaker.CreateOne(main.PlayerMaker.DataManager.gon1, Aside, Aside);
        // with a single life left, losing the run uses it up.
        gon.Life = 1;
        main.PlayerMaker.ChangePlayer(gon);
        Program.Swipe(0f, 900f, 90);

        SkipToYard(main, Lose(main));
        // Unity's overloaded == reports a destroyed object as null; Assert.Null would see the C#
        // reference, which is still set.
        Assert.True(gon == null);
        Assert.Equal(PlayerType.DEFAULT, main.CurPlayer.Data.type);
    }

    [Fact]
    public void TheContinuePriceFollowsTheScoreAndTheModeAndIsAtLeast10()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        ContinueBord bord = Bord(main, "ContinueBord").GetComponent<ContinueBord>();
        Text price = bord.transform.Find("Coins/Imgs/TextCoinCount").GetComponent<Text>();

        main.Score.AddScore(150);
        // StartRun recomputes the price from the current score, so no loss is needed here.
        bord.StartRun();
        Assert.Equal("10", price.text);
        // the score is now 1400 in normal mode, which gives 20; the same score in hard mode gives
        // 23.
        main.Score.AddScore(1250);
        bord.StartRun();
        Assert.Equal("20", price.text);
        main.SwitchMode();
        bord.StartRun();
        Assert.Equal("23", price.text);
    }

    [Fact]
    public void AContinueIsRefusedWithoutEnoughCoinsButAVideoContinues()
    {
        MainController main = StartRun(Scene.NewDataDir(), 9);
        main.Score.AddScore(150);
        Transform bord = Lose(main);

        // 9 coins are below the price of 10, so the click neither spends coins nor resumes play.
        Click(bord, "Coins");
        Scene.Run(main, 60);
        Assert.False(main.IsPlay);
        Assert.Equal(9, main.Score.CoinCount);

        // the video option continues whatever the coin count is, and it is counted in the
        // analytics data.
        Click(bord, "Movies");
        Scene.Run(main, 60, () => main.IsPlay);
        Assert.True(main.CurPlayer.gameObject.activeSelf);
        Assert.Equal(1, main.AnalyticsData.ContinueVideoCount);
    }

    [Fact]
    public void NoContinueIsOfferedUnder100PointsNorAfterAContinue()
    {
        MainController main = StartRun(Scene.NewDataDir(), 100);
        main.Score.AddScore(99);
        Transform bord = Lose(main);
        Assert.Equal("GameOverBord", bord.name);
        // the second run in the same session starts from the yard; a score of exactly 100 is
        // enough for the continue.
        SkipToYard(main, bord);

        Program.Swipe(0f, 900f, 90);
        main.Score.AddScore(100);
        bord = Lose(main);
        Assert.Equal("ContinueBord", bord.name);
        Click(bord, "Coins");
        Scene.Run(main, 60, () => main.IsPlay);
        // a run that has used its continue ends with the game over board.
        Assert.Equal("GameOverBord", Lose(main).name);
    }

    [Fact]
    public void SharingGivesCoinsOnceADay()
    {
        MainController main = StartRun(Scene.NewDataDir());
        Transform bord = Lose(main);
        Assert.True(main.SnsManager.CanReward());

        Click(bord, "Shares");
        Scene.Run(main, 120);
        // one share gives 20 coins; a second share in the same session gives nothing.
        Assert.Equal(20, main.Score.CoinCount);
        Assert.False(main.SnsManager.CanReward());
        Click(bord, "Shares");
        Scene.Run(main, 120);
        Assert.Equal(20, main.Score.CoinCount);

        // Init reads the last reward time from the save data; the reward is refused at 23 hours
        // and allowed again at 25.
        main.SnsManager.Init(new MainSaveData { oldRewardShareTime = DateTime.Now.AddHours(-23) });
        Assert.False(main.SnsManager.CanReward());
        main.SnsManager.Init(new MainSaveData { oldRewardShareTime = DateTime.Now.AddHours(-25) });
        Assert.True(main.SnsManager.CanReward());
    }

    [Fact]
    public void TheTrainingRunEndsWithTheTitleAndTrainingWithIt()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        // IsTraining is left at its first-start value, so this is the training run.
        Program.Swipe(0f, 900f, 90);
        Assert.True(main.IsBegin && main.IsTraining);
        for (int i = 0; i < 60 && main.IsPlay; i++) {
            Program.Swipe(0f, 200f, 30);
        }
        Assert.False(main.IsPlay);

        Transform title = Bord(main, "TitleBord");
        Scene.Run(main, 120, () => title.gameObject.activeSelf);
        Scene.Run(main, 300, () => main.IsPlay && !main.IsBegin);
        Assert.False(main.IsTraining);
        // leaving training writes no save on its own; only SaveAll makes HasSaveData true.
        Assert.False(main.SaveManager.HasSaveData());
        main.SaveManager.SaveAll();
        Assert.True(main.SaveManager.HasSaveData());
    }
}
