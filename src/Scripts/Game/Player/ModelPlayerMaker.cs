/*
 * Makes one display model per character data under this maker and keeps them in a list. It then
 * places the model of a given character type in front of the camera, inside a gacha machine or
 * before the game-over screenshot. Init must run first: it sets _main and fills _modelList, and
 * GetModel searches that list in order, giving the first model of the type or null. Hiding is
 * handed to the models themselves through Die and Hide.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//表示用モデルの生成と管理
public class ModelPlayerMaker : MonoBehaviour
{
	protected const float CHANGE_DISTANCE = 20f;	// 切り替え時：カメラからの距離
	protected const float CHANGE_TIME = 0.8f;		// 切り替え時：表示する時間
	protected const float SS_DISTANCE = 20f;		// スクリーンショット：カメラからの距離

	protected MainController _main;
	protected List<ModelPlayerController> _modelList = new List<ModelPlayerController>();

	// 初期化：プレイヤーデータ1つにつき1体
	public void Init( List<PlayerData> playerDataList )
	{
		_main = MainController.Instance;

		foreach( PlayerData data in playerDataList ){
			// Each model is a new object under this maker, named Model plus the character type;
			// SetParams gives it its data.
			GameObject go = new GameObject( "Model" + data.type.ToString() );
			go.transform.parent = transform;

			ModelPlayerController model = go.AddComponent< ModelPlayerController >();
			model.SetParams( data );
			_modelList.Add( model );
		}
	}

	// 全て隠す
	public void Reset()
	{
		foreach( ModelPlayerController model in _modelList ){
			model.Die();
		}
	}

	// キャラクター切り替え時：カメラの前に少しだけ表示する
	public void ShowChangePosition( GameObject cameraObj )
	{
		ModelPlayerController model = GetModel( _main.CurPlayer.Data.type );
		// 20 units along the camera's own z, at scale 1 and turned 180; the Hide with delay 0.8 is
		// asked for at once.
		model.Show( cameraObj.transform, new Vector3( 0f, 0f, CHANGE_DISTANCE ), Vector3.zero, 1f, 180f, true );
		model.Hide( CHANGE_TIME, null );
	}

	// ガチャマシンの中に表示する
	public ModelPlayerController ShowGachaPosition( GameObject gacha, PlayerType type, float bodyAngle, float posY = 4.6f, float scale = 0.55f )
	{
		ModelPlayerController model = GetModel( type );
		model.Show( gacha.transform, new Vector3( 0f, posY, 0f ), Vector3.zero, scale, bodyAngle, true );
		return model;
	}

	public void HideOne( ModelPlayerController model, float delay, Action complete = null )
	{
		model.Hide( delay, complete );
	}

	// ゲームオーバーのスクリーンショット用：カメラ位置posと角度angleの正面に置く
	public void ShowSSPosition( Vector3 pos, Vector3 angle )
	{
		ModelPlayerController model = GetModel( _main.CurPlayer.Data.type );
		// Show parents the model under this maker; the position and angles set next then place it
		// in the world.
		model.Show( transform, Vector3.zero, Vector3.zero, 1f, 180f, false );

		model.transform.position = pos;
		model.transform.eulerAngles = angle;
		// After the angles are set, TransformDirection(forward) is the camera's forward, so the
		// model ends 20 units in front of the camera position pos.
		model.transform.position += model.transform.TransformDirection( Vector3.forward ) * SS_DISTANCE;
	}

	protected ModelPlayerController GetModel( PlayerType type )
	{
		foreach( ModelPlayerController model in _modelList ){
			if( model.Data.type == type ) return model;
		}
		return null;
	}
}
