/*
 * Schedules local Android notifications through the SimpleAndroidNotifications library. Init reads
 * the enabled flag from save data, and AddLocalPush schedules only while that flag is set.
 * SetNoticeEnable either schedules one notification for the bonus's remaining time or cancels all
 * pending ones. Every path through SetNotifyStr cancels pending notifications first, so the new
 * one replaces them, and it always uses the fixed English text.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.SimpleAndroidNotifications;

public class NotifyManager : MonoBehaviour {

    /// <summary>
    /// Message used for every notification scheduled through SetNotifyStr.
    /// </summary>
    protected const string TEXT_EN = "Gift has arrived";

    /// <summary>
    /// Filled by SetStrList and read only by SetNotifyRandomStr.
    /// </summary>
    protected List<string> _strListEN = new List<string>();

    /// <summary>
    /// Starts true until Init overwrites it from the save.
    /// </summary>
    protected bool _isNotice = true;

    public bool IsNotice {
        get { return _isNotice; }
    }

    /// <summary>
    /// Enabling schedules a notification only when the bonus has time left; e.g. 30 minutes
    /// remaining gives a 1800 s delay. The flag is stored after scheduling, so enabling does not
    /// pass through AddLocalPush's enabled check.
    /// </summary>
    public void SetNoticeEnable(bool val) {
        if (val) {
            double addMinute = MainController.Instance.Bonus.BonusRemainingTime();
            if (addMinute > 0.0) {
                SetNotifyStr(addMinute);
            }
        }else{
            NotificationManager.CancelAll();
        }

        _isNotice = val;
    }

    public void Init(MainSaveData loadData) {
        SetStrList();
        CleanBadge();
        ClearLocalPush();

        _isNotice = loadData.isNotice;
    }

    /// <summary>
    /// Does nothing while notifications are disabled.
    /// </summary>
    public void AddLocalPush(double minute) {
        if (!_isNotice) { return; }
        SetNotifyStr(minute);
    }

    protected void SetNotifyStr(double minute) {
        // Cancelling first means at most the newest notification from this path stays pending.
        NotificationManager.CancelAll();

        AddLocalPushAndroid(minute, TEXT_EN);
    }
    
    protected void SetNotifyRandomStr(double minute) {
        // The integer Random.Range excludes its upper bound, so the index runs from 0 to Count-1;
        // an empty list would make the index access throw.
        string str = _strListEN[UnityEngine.Random.Range(0, _strListEN.Count)];

        AddLocalPushAndroid(minute, str);
    }

    protected void AddLocalPushiOS(double minute, string str) {
    }

    protected void AddLocalPushAndroid(double minute, string str) {
        // Converts minutes to seconds for the delay, e.g. 2.5 minutes becomes 150 s.
        double theTime = minute * 60.0;

        NotificationParams notification = new NotificationParams();
        notification.Id = NotificationIdHandler.GetNotificationId();
        notification.Delay = System.TimeSpan.FromSeconds(theTime);
        notification.Title = "TIME LOCKER";
        notification.Message = str;
        notification.Ticker = "Time Locker";
        notification.Sound = true;
        notification.Vibrate = true;
        notification.Vibration = new int[]{200, 200, 200, 200};
        notification.Light = true;
        notification.LightOnMs = 1000;
        notification.LightOffMs = 1000;
        notification.LightColor = Color.blue;
        notification.SmallIcon = NotificationIcon.Bell;
        notification.SmallIconColor = new Color(0,0.5f,0);
        notification.LargeIcon = "app_icon";
        // Schedule mode delivers the notification once, after Delay.
        notification.Mode = NotificationExecuteMode.Schedule;

        NotificationManager.SendCustom(notification);
    }

    protected void CleanBadge() {
    }

    protected void ClearLocalPush() {
    }

    protected void CancelLocalPush() {
    }

    /// <summary>
    /// Unity calls this both when the app pauses and when it resumes; both helpers run either way.
    /// </summary>
    void OnApplicationPause(bool isPause) {
        CleanBadge();
        ClearLocalPush();
    }

    protected void SetStrList() {
        // Clearing first keeps a repeated Init from duplicating entries.
        _strListEN.Clear();
        _strListEN.Add("Your grandpa is a great guitarist");
        _strListEN.Add("Your grandpa is a great psychic"
        );
        _strListEN.Add("I also saw Fight Club");
        _strListEN.Add("I love Fight Club");
        _strListEN.Add("Alien3 is not so bad");
        _strListEN.Add("Why? " +
        "I feel the smell of grandfather...");
        _strListEN.Add("Most popular game in grandmothers!");
        _strListEN.Add(
        "Most popular game in grandfathers!");
        _strListEN.Add("Who is long hair woman? on your behind");
        _strListEN.Add(
        "It is the Apple pie!! Apple pie comes to revenge!");
        _strListEN.Add("That's what!? Apple pie is flying in the sky!");
        _strListEN.Add("I was unplug all of the nose hair");
        _strListEN.Add("Do not offend me! I send a St.Bernard " +
        "in your room!"
        );
        _strListEN.Add("I love DeadSpace2");
        _strListEN.Add("Your brother had been talking to pigeons in the park");
        _strListEN.Add("Your father has overfishing the pigeons in the park");
        _strListEN.Add(
        "Your sister is engaged in the fishery in secret");
        _strListEN.Add("Your mother has learned ballet in secret");
        _strListEN.Add("Please help! my grandfather is " +
        "dancing endlessly"
        );
        _strListEN.Add("My mother will collect the pigeons in the park every day");
        _strListEN.Add("Your friend is the dove");
        _strListEN.Add("Your father has brought up the frog eggs in secret");
    }

}
