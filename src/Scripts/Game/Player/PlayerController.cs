using UnityEngine;
using System;
using System.Collections.Generic;

//プレイヤー：キャラクター1体
public class PlayerController : IUpdatable
{
	protected MainController _main;
	protected PlayerMaker _maker;
	protected PlayerData _data;
	protected DirectionType _direction;
	protected int _life;

	public PlayerData Data { get { return _data; } }
	public DirectionType Direction { get { return _direction; } }
	public int Life {
		get { return _life; }
		set { _life = value; }
	}
	public bool ActivateLifeCounter { set { throw new NotImplementedException( "issue 3: Start the game" ); } }

	public void SetParams( PlayerData playerData, PlayerMaker maker )
	{
		_main = MainController.Instance;
		_data = playerData;
		_maker = maker;
		_life = playerData.gachaCountMax;
	}

	public void StartSpit( Vector3 startPos, Vector3 endPos, bool jump, bool infinity )
	{
		throw new NotImplementedException( "issue 3: Start the game" );
	}

	public void SetPosition( Vector3 pos )
	{
		transform.localPosition = pos;
	}

	public void SetDirection( DirectionType type )
	{
		throw new NotImplementedException( "issue 4: Play a run" );
	}

	public void Elect( List<ItemType> hasItemList )
	{
		throw new NotImplementedException( "issue 3: Start the game" );
	}

	public void Reject()
	{
		throw new NotImplementedException( "issue 3: Start the game" );
	}

	public void WakeUp()
	{
		throw new NotImplementedException( "issue 3: Start the game" );
	}

	public void Reset()
	{
		throw new NotImplementedException( "issue 3: Start the game" );
	}

	public void AddItem( ItemType itemType )
	{
		throw new NotImplementedException( "issue 4: Play a run" );
	}

	public void StartFlush( Color color, int count )
	{
		throw new NotImplementedException( "issue 4: Play a run" );
	}

	public void PlayBossKillSound()
	{
		throw new NotImplementedException( "issue 4: Play a run" );
	}

	public void Die()
	{
		throw new NotImplementedException( "issue 5: Lose a run" );
	}

	public void Continue()
	{
		throw new NotImplementedException( "issue 5: Lose a run" );
	}

	public void DestroyMe()
	{
		throw new NotImplementedException( "issue 5: Lose a run" );
	}
}
