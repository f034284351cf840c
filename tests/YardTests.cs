/*
 * Tests the yard's machines, the bonus box, and switching characters by walking. StartInYard
 * builds a save out of training with given coins and a run's score, then restarts so that the yard
 * holds the machines that score unlocks. Shown finds the active machine of a type. Walk and
 * WalkInto turn distances in units into swipes, so every move goes through the same input as a
 * player's.
 */
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class YardTests
{
    [Fact]
    public void MachinesThatOneRunUnlocksComeDownInTurnWithTheirAnimationAndTheInputComesBack()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        main.IsTraining = false;
        main.BeginGame();
        main.Score.AddScore(600);
        main.Score.GameOver();
        main.ResetGame();
        // five frames after a 600 run, all three machines are shown but still above ground, and
        // input is off.
        Scene.Run(main, 5);
        GachaController[] machines = { Shown<PlayerGachaController>(), Shown<ItemGachaController>(), Shown<StoreGachaController>() };
        Assert.False(main.Input.InputPermit);
        Assert.All(machines, m => Assert.True(m.transform.position.y > 0f));

        // input returns within 900 frames, by which point every machine has landed at y 0.
        Scene.Run(main, 900, () => main.Input.InputPermit);
        Assert.All(machines, m => Assert.Equal(0f, m.transform.position.y));
    }

    [Fact]
    public void ACharacterMachineTakesItsPriceAndSpitsACharacterWithItsLives_WithoutCoinsNothingHappens()
    {
        MainController main = StartInYard(Scene.NewDataDir(), 150);
        PlayerGachaController machine = Shown<PlayerGachaController>();
        Assert.True(machine.GetComponentInChildren<ModelPlayerController>().gameObject.activeSelf);

        WalkInto(main, machine.transform.position);
        Scene.Run(main, 60);
        // the machine takes 100 of the 150 coins and spits out a second PlayerController with 3
        // lives, shown on its counter.
        Assert.Equal(50, main.Score.CoinCount);
        PlayerController spat = Object.FindObjectsOfType<PlayerController>().Single(p => p != main.CurPlayer);
        Assert.Equal(3, spat.Life);
        Assert.Equal("3", spat.GetComponentInChildren<PlayerLifeCounter>().textMesh.text);

        // back out of the machine and into it again with 50 coins of 100
        Walk(main, 0f, -2f);
        Walk(main, 0f, 4f);
        Scene.Run(main, 60);
        Assert.Equal(50, main.Score.CoinCount);
        Assert.Equal(2, Object.FindObjectsOfType<PlayerController>().Length);
    }

    [Fact]
    public void AnItemMachineGivesAnItemForTheNextRun()
    {
        MainController main = StartInYard(Scene.NewDataDir(), 100, 600);

        WalkInto(main, Shown<ItemGachaController>().transform.position);
        Scene.Run(main, 30);
        // the item machine takes 20 of the 100 coins.
        Assert.Equal(80, main.Score.CoinCount);
        // only an ITEM object below y 100 counts as the one the machine gave.
        Vector3 item = Object.FindObjectsOfType<PowerObjectController>().Single(o => o.ObjType == ObjectType.ITEM && o.transform.position.y < 100f).transform.position;
        Walk(main, 0f, item.z - main.PlayerPos.z);
        Walk(main, item.x - main.PlayerPos.x, 0f);
        Assert.Single(main.ItemManager.HasItemList);
    }

    [Fact]
    public void TheStoreMachineOpensTheBoardAndBuyingFailsUnpaid()
    {
        MainController main = StartInYard(Scene.NewDataDir(), 100, 600);

        WalkInto(main, Shown<StoreGachaController>().transform.position);
        Assert.Equal("BIG COIN", main.StoreBord.contents.transform.Find("Text1").GetComponent<Text>().text);
        // pressing buy without a completed purchase shows FAILED and changes neither coins nor the
        // bought state.
        main.StoreBord.contents.transform.Find("Buys").GetComponentInChildren<Button>().onClick.Invoke();
        Scene.Run(main, 10);

        Assert.Equal("FAILED", main.Dialog.contents.transform.Find("Text").GetComponent<Text>().text);
        Assert.False(main.Buy.IsBought(StoreType.BIG_COIN));
        Assert.Equal(100, main.Score.CoinCount);
    }

    [Fact]
    public void ATestCompletedBigCoinPurchaseAdds1000CoinsAndStaysBought()
    {
        string dir = Scene.NewDataDir();
        MainController main = StartInYard(dir, 100, 600);

        // the test purchase completes without the board and adds 1000 coins.
        Assert.True(UnityPurchasing.CompletePurchaseForTest("jp.obrerio.timelocker.bigcoin"));
        Scene.Run(main, 30);
        Assert.Equal(1100, main.Score.CoinCount);

        main = Scene.Start(dir);
        Assert.True(main.Buy.IsBought(StoreType.BIG_COIN));
        // after the restart the store machine is no longer shown, because the coin pack stays
        // bought.
        Assert.Null(Shown<StoreGachaController>());
        Assert.Equal(1100, main.Score.CoinCount);
    }

    [Fact]
    public void TheModeMachineSwitchesNormalAndHard()
    {
        MainController main = StartInYard(Scene.NewDataDir(), 0, 10000);
        ModeGachaController machine = Shown<ModeGachaController>();

        WalkInto(main, machine.transform.position);
        Assert.Equal(ModeType.HARD, main.CurMode);
        Assert.Equal("HARD", main.Score.transform.Find("TextMode").GetComponent<Text>().text);
        // the label shows the hard top score, 0, since only a normal run of 10000 was played.
        Assert.Equal("TOP  0", main.Score.transform.Find("TextTop").GetComponent<Text>().text);
        Assert.Equal(main.UIColor.HARD, main.yardLine.GetComponentInChildren<SpriteRenderer>().color);

        Walk(main, 0f, -3f);
        // backing out 3 units and walking in 5 switches back to normal and its top score.
        Walk(main, 0f, 5f);
        Assert.Equal(ModeType.NORMAL, main.CurMode);
        Assert.Equal("NORMAL", machine.transform.Find("Text").GetComponent<TextMesh>().text);
        Assert.Equal("TOP  10000", main.Score.transform.Find("TextTop").GetComponent<Text>().text);
    }

    [Fact]
    public void WalkingIntoAnotherCharacterMakesItCurrent()
    {
        MainController main = StartInYard(Scene.NewDataDir(), 0);
        Vector3 pos = new Vector3(0f, 0f, -6f);
        PlayerController gon = main.PlayerMaker.CreateOne(main.PlayerMaker.DataManager.gon1, pos, pos);

        // the new character is placed at z -6 and the player walks onto it there.
        Walk(main, 0f, -6f);
        Scene.Run(main, 2);
        Assert.Same(gon, main.CurPlayer);
        Assert.Equal(gon.Data.name, main.UITextMaker.transform.Find("TextSP").GetComponent<Text>().text);
    }

    [Fact]
    public void TheBonusBoxGivesCoinsAndSchedulesTheNextReminder()
    {
        MainController main = StartInYard(Scene.NewDataDir(), 0);
        Vector3 box = main.Bonus.transform.position;

        Walk(main, 0f, box.z - main.PlayerPos.z);
        Walk(main, box.x - main.PlayerPos.x, 0f);
        Scene.Run(main, 600, () => main.Score.CoinCount == 100);

        NotificationParams reminder = Assert.Single(NotificationManager.Scheduled);
        // the reminder is set six hours ahead.
        Assert.Equal(System.TimeSpan.FromHours(6), reminder.Delay);
    }

    // a save out of training with coins and a run's score, written by the game itself; at the next start the yard
    // holds the machines that the score unlocks (their unlock animations played before the save)
    private static MainController StartInYard(string dir, int coins, int score = 0)
    {
        MainController main = Scene.Start(dir);
        main.IsTraining = false;
        main.Score.AddCoin(coins);
        main.BeginGame();
        main.Score.AddScore(score);
        main.Score.GameOver();
        main.ResetGame();
        // the coins and top score are saved before the restart.
        main.SaveManager.SaveAll(true);
        return Scene.Start(dir);
    }

    private static T Shown<T>() where T : GachaController
    {
        return Object.FindObjectsOfType<T>().FirstOrDefault(g => g.gameObject.activeSelf);
    }

    // up the free lane at x 0 to just before the machine, across to it, then up into it
    private static void WalkInto(MainController main, Vector3 machine)
    {
        // stops 8 units before the machine's z, lines up on its x, then walks 10 units up into it.
        Walk(main, 0f, machine.z - 8f - main.PlayerPos.z);
        Walk(main, machine.x - main.PlayerPos.x, 0f);
        Walk(main, 0f, 10f);
    }

    // swipes from the screen's centre, as a player does, so that the character walks about dx, dz: with the default
    // steering a unit takes about 41 pixels of sliding
    private static void Walk(MainController main, float dx, float dz)
    {
        Vector3 move = new Vector3(dx, dz, 0f) * 41f;
        // each swipe is at most 600 pixels: dz 20 is 820 pixels, so ceil(820 / 600) gives 2 swipes
        // of 410 each; a zero move makes no swipe.
        int swipes = (int)System.Math.Ceiling(move.magnitude / 600f);
        for (int s = 0; s < swipes; s++) {
            Program.Swipe(move.x / swipes, move.y / swipes, 40);
        }
    }
}
