/*
 * Runs one player gacha. SetParams stores its catalogue entry and gives Spit to the base Init as
 * its spit callback, so SetParams must be called first. Spit draws a PlayerData, launches it
 * through PlayerMaker and records its type for the next draw. Alongside this, a DOTween loop shows
 * each listed player's model for 1.15 seconds in turn and wraps back to the start. Close kills
 * that loop and hides the model.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class PlayerGachaController : GachaController
{
	protected PlayerMaker _playerMaker;
	protected PlayerGachaData _gachaData;
	protected PlayerType _lastSpitPlayer;
	protected Sequence _seq;
	protected ModelPlayerController _curModel;

	public PlayerGachaData GachaData
	{
		get{ return _gachaData; }
	}

	public PlayerType LastSpitPlayer
	{
		get{ return _lastSpitPlayer; }
	}

	public void SetParams(PlayerMaker playerMaker, PlayerGachaData gachaData, bool isUnlock, PlayerType lastSpitPlayer)
	{
		_playerMaker = playerMaker;
		_gachaData = gachaData;
		_lastSpitPlayer = lastSpitPlayer;

		Init(_gachaData, isUnlock, Spit);
	}

	protected void Spit()
	{
		// The spit lands within 3 units sideways of the gacha and 8 to 10 units toward -z.
		Vector3 targetPos = transform.position;
		targetPos.x += Random.Range(-3f,3f);
		targetPos.z -= Random.Range(8f,10f);
		PlayerData playerData = ChoosePlayer();
		// There is only one reroll, so a repeat is still possible: with three types, the repeat
		// chance falls from 1/3 to 1/9.
		if(playerData.type == _lastSpitPlayer)
		{
			//if same type, choose again
			playerData = ChoosePlayer();
		}
		_playerMaker.CreateOne(playerData, transform.position, targetPos);

		_lastSpitPlayer = playerData.type;

		_main.AnalyticsData.SendDataPlayGacha(false, _data.id);
	}

	protected PlayerData ChoosePlayer()
	{
		// Random.Range(int,int) excludes its max and so gives 0 to Count − 1; an empty list throws
		// here.
		return _gachaData.playerDataList[Random.Range(0, _gachaData.playerDataList.Count)];
	}

	public void StartDisplayModels(int count = 0, ModelPlayerController removeModel=null, float bodyAngle= -90f)
	{
		if(count >= _gachaData.playerDataList.Count){
			count = 0;
		}

		if(removeModel == null)
		{
			DisplayModel(count);
		}
		else
		{
			_playerMaker.ModelMaker.HideOne(removeModel, 0.14f, () => {
				DisplayModel(count);
			});
		}
	}

	protected void DisplayModel(int count)
	{
		if(_seq != null){
			// Kill(false) skips OnComplete, so the old loop never schedules another step.
			_seq.Kill(false);
		}

		float angle = -90f;
		if(_curModel != null){
			angle = _curModel.BodyAngle;
		}
		_curModel = _playerMaker.ModelMaker.ShowGachaPosition(gameObject, _gachaData.playerDataList[count].type, angle);

		Sequence seq = DOTween.Sequence();
		seq.OnComplete(()=>{
			count++;
			StartDisplayModels(count, _curModel);
		});
		seq.AppendInterval(1.15f);

		_seq = seq;
		_seq.Play();
	}

	public override void Close()
	{
		if(_seq != null){
			_seq.Kill(false);
		}

		if(_curModel != null){
			_playerMaker.ModelMaker.HideOne(_curModel, 0f);
		}
		base.Close();
	}
}
