/*
 * Tests the in-game menu: the language, steering, sound and reminder buttons, and the pause button
 * during a run. Buttons are found by path under InGameUI, and each click is followed by one frame.
 * Restarting from the same data directory shows which settings are saved. Reminders are checked
 * through NotificationManager.Scheduled, which holds the notifications waiting to be shown.
 */
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TheLanguageButtonSwitchesTheTextsAndTheChoiceSurvivesARestart()
    {
        string dir = Scene.NewDataDir();
        MainController main = Scene.Start(dir);
        main.IsTraining = false;

        // from English, one click selects French; texts in the menu and the yard's TextMesh labels
        // both change.
        Click(main, "Menus/Lang");
        Assert.Equal("Langue", MenuText(main, "Menus/Lang/Text"));
        Assert.Equal("Rappels : ON", MenuText(main, "Menus/Reminders/Text"));
        Assert.Equal("DÉBUT", main.yardLine.GetComponentInChildren<TextMesh>().text);
        // runs ten frames before the same directory is reused; Scene.Run also asserts that no
        // frame threw.
        Scene.Run(main, 10);

        main = Scene.Start(dir);
        Assert.Equal(LangType.French, main.LangManager.CurLang);
        Assert.Equal("Langue", MenuText(main, "Menus/Lang/Text"));
        // the language was restored from the save, so TextMeshes that were never clicked are in
        // French too.
        Assert.Equal("CADEAU", main.Bonus.GetComponentInChildren<TextMesh>().text);

        // after the last language comes the first again
        for (int i = 0; i < 9; i++) {
            Click(main, "Menus/Lang");
        }
        Assert.Equal(LangType.English, main.LangManager.CurLang);
        Assert.Equal("Language", MenuText(main, "Menus/Lang/Text"));
    }

    [Fact]
    public void PauseStopsTimeAndResumeGivesItBack()
    {
        MainController main = Scene.Start(Scene.NewDataDir());
        GameObject pause = main.InGameUI.transform.Find("Pause").gameObject;
        Assert.False(pause.activeSelf);
        // up to ten forward swipes are made until the run has begun and at least one enemy is
        // alive.
        for (int i = 0; i < 10 && !(main.IsBegin && main.LiveEnemies.Count > 0); i++) {
            Program.Swipe(0f, 240f, 30);
        }
        Assert.True(main.IsBegin && main.LiveEnemies.Count > 0);
        // the pause button is shown only once a run has begun.
        Assert.True(pause.activeSelf);

        Click(main, "Pause");
        Vector3[] stopped = EnemyPositions(main);
        // neither a swipe nor 60 frames moves any enemy while the game is paused.
        Program.Swipe(0f, 240f, 30);
        Scene.Run(main, 60);
        Assert.True(main.IsPause);
        Assert.Equal(0f, main.TimeScale);
        Assert.Equal(stopped, EnemyPositions(main));
        Text word = main.UITextMaker.transform.Find("TextWord").GetComponent<Text>();
        Assert.True(word.gameObject.activeInHierarchy);
        Assert.Equal("PAUSE", word.text);
        // the menu is shown during the pause and hidden again on resume.
        Assert.True(main.InGameUI.transform.Find("Menus").gameObject.activeInHierarchy);

        Click(main, "Pause");
        Assert.False(main.IsPause);
        Assert.False(word.gameObject.activeInHierarchy);
        Assert.False(main.InGameUI.transform.Find("Menus").gameObject.activeInHierarchy);
        Program.Swipe(0f, 240f, 30);
        // after resuming, the enemies move again under the same swipe.
        Assert.NotEqual(stopped, EnemyPositions(main));
    }

    [Fact]
    public void SteeringCyclesDefaultHighLowAndItAndTheMuteAreSaved()
    {
        string dir = Scene.NewDataDir();
        MainController main = Scene.Start(dir);
        main.IsTraining = false;

        Assert.Equal("Control : DEFAULT", MenuText(main, "Menus/Steering/Text"));
        Click(main, "Menus/Steering");
        Assert.Equal("Control : HIGH", MenuText(main, "Menus/Steering/Text"));
        Click(main, "Menus/Steering");
        Assert.Equal("Control : LOW", MenuText(main, "Menus/Steering/Text"));
        Click(main, "Menus/Steering");
        Assert.Equal("Control : DEFAULT", MenuText(main, "Menus/Steering/Text"));
        // a fourth click leaves HIGH selected, and that choice is what is saved.
        Click(main, "Menus/Steering");
        Click(main, "Menus/Sound");
        Assert.Equal("OFF", MenuText(main, "Menus/Sound/Text"));

        main = Scene.Start(dir);
        // both the steering level and the mute come back after the restart, and their labels
        // match.
        Assert.Equal(SlideLevelType.HIGH, main.Input.SlideLevelType);
        Assert.Equal("Control : HIGH", MenuText(main, "Menus/Steering/Text"));
        Assert.True(main.SoundMaker.IsMute);
        Assert.Equal("OFF", MenuText(main, "Menus/Sound/Text"));
    }

    [Fact]
    public void RemindersOnScheduleTheNextBonusOnlyWhileItIsAwayAndOffCancelAll()
    {
        string dir = Scene.NewDataDir();
        MainController main = Scene.Start(dir);
        main.IsTraining = false;

        // the bonus is ready at the first start: nothing to remind of
        Click(main, "Menus/Reminders");
        Click(main, "Menus/Reminders");
        // with the bonus ready there is nothing to remind of, so turning reminders off and on
        // schedules nothing.
        Assert.Empty(NotificationManager.Scheduled);

        // the next start shows the bonus box; taking it schedules the next one's reminder
        main = Scene.Start(dir);
        Scene.Run(main, 300); // the first character machine unlocks, input waits for its animation
        // walks down until the character is at z -14 or below, then sideways until the bonus gives
        // coins.
        for (int i = 0; i < 10 && main.CurPlayer.transform.position.z > -14f; i++) {
            Program.Swipe(0f, -160f, 20);
        }
        for (int i = 0; i < 20 && main.Score.CoinCount == 0; i++) {
            Program.Swipe(-160f, 0f, 20);
            Scene.Run(main, 60);
        }
        Scene.Run(main, 600, () => main.Input.InputPermit);
        // taking the bonus schedules exactly one reminder.
        Assert.Single(NotificationManager.Scheduled);

        Click(main, "Menus/Reminders");
        Assert.Empty(NotificationManager.Scheduled);
        Assert.Equal("Reminders : OFF", MenuText(main, "Menus/Reminders/Text"));

        Click(main, "Menus/Reminders");
        NotificationParams reminder = Assert.Single(NotificationManager.Scheduled);
        // the new reminder is set within ten minutes under the six hours that taking the bonus
        // schedules (see the bonus box test).
        Assert.InRange(reminder.Delay.TotalMinutes, 350.0, 360.0);
        Assert.Equal("Reminders : ON", MenuText(main, "Menus/Reminders/Text"));
    }

    private static void Click(MainController main, string path)
    {
        // GetComponentInChildren lets the path name either the button or a parent of it; the frame
        // that follows lets the click take effect.
        main.InGameUI.transform.Find(path).GetComponentInChildren<Button>().onClick.Invoke();
        Scene.Run(main, 1);
    }

    private static string MenuText(MainController main, string path)
    {
        return main.InGameUI.transform.Find(path).GetComponent<Text>().text;
    }

    private static Vector3[] EnemyPositions(MainController main)
    {
        return main.LiveEnemies.Select(e => e.transform.position).ToArray();
    }
}
