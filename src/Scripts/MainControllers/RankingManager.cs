/*
 * Signs in through Unity's Social API with the Play Games platform active. It reports scores to a
 * mode-wide board and to the current character's board. Sign-in state lives in two flags, which
 * the authentication callback sets.
 */
using UnityEngine;

public class RankingManager : MonoBehaviour {
	
	protected bool _isConnecting;
	protected bool _isSuccess;

	public void Init() {
		GooglePlayGames.PlayGamesPlatform.Activate();
		ConnectBord();
	}
	
	protected void ConnectBord() {
		_isConnecting = true;
		Social.localUser.Authenticate(ProcessAuthentication);
	}

	void ProcessAuthentication(bool success) {
		if (success) {
			_isSuccess = true;
		}

		_isConnecting = false;
	}

	public void ShowLeaderboardUI() {
		// While a sign-in is pending, nothing happens. After a failed sign-in, pressing again
		// retries sign-in instead of opening the board.
		if (_isConnecting) return;
		if (!_isSuccess) {
			ConnectBord();
			return;
		}

		Social.ShowLeaderboardUI();
	}

	protected string GetTopSoreID(bool isIos) {
		if (MainController.Instance.CurMode == ModeType.NORMAL) {
			if (isIos) {
				return "TimeLockerBordID";
			} else {
				return "GPGS_LEADERBOARD_NORMAL_ID";
			}
		} else if (MainController.Instance.CurMode == ModeType.HARD) {
			if (isIos) {
				return "TimeLockerHardID";
			} else {
				return "GPGS_LEADERBOARD_HARD_ID";
			}
		} else {
			return "NONE";
		}
	}

	protected string GetCharaScoreID() {
		if (MainController.Instance.CurMode == ModeType.NORMAL) {
			return MainController.Instance.CurPlayer.Data.leaderBordID;
		} else if (MainController.Instance.CurMode == ModeType.HARD) {
			return MainController.Instance.CurPlayer.Data.hardBordID;
		} else {
			return "NONE";
		}
	}

	public void ReportScore(int newScore) {
		if (!_isSuccess) return;

		long  score = newScore;

		string bordIDIOS = GetTopSoreID(true);
		string bordIDAND = GetTopSoreID(false);
		// Modes other than normal and hard report nothing. The character board is skipped on its
		// own when its ID is NONE.
		if (bordIDAND == "NONE") return;

		Social.ReportScore(score, bordIDAND, (bool success) => {
		});

		var charaID = GetCharaScoreID();
		if (charaID == "NONE") return;

		Social.ReportScore(score, charaID, (bool success) => {
		});
	}
}
