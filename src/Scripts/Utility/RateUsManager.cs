/*
 * Decides when to offer the rate prompt, based on the score controller's results, and keeps a flag
 * for whether it was already taken up.
 */
using UnityEngine;

public class RateUsManager : MonoBehaviour {

    protected MainController _main;
    protected bool _rated;

    public bool Rated {
        get { return _rated; }
    }

    public void Init(MainSaveData loadData) {
        _main = MainController.Instance;
        _rated = loadData.rated;
    }

    /// <summary>
    /// Returns false once rated. Otherwise it returns true when OldScore is at least 5000, or on a
    /// new best with a total of at least 10000; e.g. a new best of 12000 qualifies, while a
    /// non-best run with OldScore 4000 does not.
    /// </summary>
    public bool CanPlayRateUs() {
        if (_rated) { return false; }

        if (_main.Score.OldScore >= 5000) {
            return true;
        }else if (_main.Score.IsNewBest && _main.Score.TotalScore >= 10000) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Opens the app's store page and marks the game as rated as soon as the page is opened.
    /// </summary>
    public void GoToRateUs() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=org.obrerio.timelocker");
        _rated = true;
    }
}
