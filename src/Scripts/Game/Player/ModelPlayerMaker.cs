using UnityEngine;
using System;
using System.Collections.Generic;

//表示用モデルの生成と管理
public class ModelPlayerMaker : MonoBehaviour
{
	public void Init( List<PlayerData> playerDataList )
	{
		throw new NotImplementedException( "issue 3: Start the game" );
	}

	public void Reset()
	{
		throw new NotImplementedException( "issue 3: Start the game" );
	}

	public void ShowChangePosition( GameObject cameraObj )
	{
		throw new NotImplementedException( "issue 6: The yard" );
	}

	public ModelPlayerController ShowGachaPosition( GameObject gacha, PlayerType type, float bodyAngle, float posY = 0f, float scale = 0f )
	{
		throw new NotImplementedException( "issue 6: The yard" );
	}

	public void HideOne( ModelPlayerController model, float delay, Action complete = null )
	{
		throw new NotImplementedException( "issue 6: The yard" );
	}

	public void ShowSSPosition( Vector3 pos, Vector3 angle )
	{
		throw new NotImplementedException( "issue 5: Lose a run" );
	}
}
