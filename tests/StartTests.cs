/*
 * Tests the first launch and what later launches restore. Scene.Start's language parameter stands
 * in for the system language. The first start is in training with the menu and guide shown, and
 * nothing is saved yet. Later tests change coins, top score, character and language out of
 * training, or edit the save directly, then restart with the same data directory to check what is
 * loaded.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartLoadsIntoTrainingWithTheMenuAndGuideInTheSystemLanguage()
    {
        MainController main = Scene.Start(Scene.NewDataDir(), "Japanese");

        Assert.True(main.IsPlay);
        Assert.True(main.IsTraining);
        Assert.Equal(LangType.Japanese, main.LangManager.CurLang);
        Assert.True(main.InGameUI.transform.Find("Menus").gameObject.activeInHierarchy);
        Assert.Equal("言語", main.InGameUI.transform.Find("Menus/Lang/Text").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(main.Guid.transform.Find("Text").gameObject.activeInHierarchy);
        Assert.False(main.SaveManager.HasSaveData());
    }

    [Fact]
    public void WhatIsSavedOutOfTrainingComesBackAtTheNextStart()
    {
        string dir = Scene.NewDataDir();
        MainController main = Scene.Start(dir);
        main.IsTraining = false;

        main.Score.AddCoin(300);
        // a full run of 120 is played so that the top score is recorded the way the game records
        // it.
        main.BeginGame();
        main.Score.AddScore(120);
        main.Score.GameOver();
        main.ResetGame();
        PlayerData gon = main.PlayerMaker.DataManager.gon1;
        Vector3 aside = new Vector3(15f, 0f, -7f);
        // the GON1 character is made at a spot to the side and made current.
        main.PlayerMaker.ChangePlayer(main.PlayerMaker.CreateOne(gon, aside, aside));
        main.LangManager.SwitchLang(LangType.German);
        Scene.Run(main, 10);

        main = Scene.Start(dir);
        Assert.False(main.IsTraining);
        Assert.Equal(LangType.German, main.LangManager.CurLang);
        Assert.Equal(300, main.Score.CoinCount);
        Assert.Equal(120, main.Score.TopScore);
        Assert.Equal(PlayerType.GON1, main.CurPlayer.Data.type);
        // no run was played with the new character, so it comes back with all 3 lives.
        Assert.Equal(3, main.CurPlayer.Life);
    }

    [Fact]
    public void ASaveWithNoLanguageStartsInTheSystemLanguage()
    {
        string dir = Scene.NewDataDir();
        MainController main = Scene.Start(dir);
        main.IsTraining = false;
        main.SaveManager.SaveAll();
        // the saved data is loaded, its language cleared, and written back as JSON under the save
        // key.
        MainSaveData data = main.SaveManager.LoadAll();
        data.curLangType = LangType.NONE;
        ES2.Save(LitJson.JsonMapper.ToJson(data), "tmlcsd_2");

        main = Scene.Start(dir, "Japanese");
        Assert.False(main.IsTraining);
        // a save with no language falls back to the system language but still keeps training off.
        Assert.Equal(LangType.Japanese, main.LangManager.CurLang);
    }
}
