/*
 * Shows a character's look outside of play. SetParams instantiates the prefab's Body under this
 * object, swaps its materials for front-drawn versions and hides it. Show parents, places, scales
 * and turns it, and Hide or Die hides it again. At most one DOTween sequence is kept, killed
 * before each change of state, while Update spins the body when rotation is on.
 */
using UnityEngine;
using System;
using DG.Tweening;

//ガチャマシンなどに表示するプレイヤーのモデル
public class ModelPlayerController : MonoBehaviour
{
	protected const float ROTATE_SPEED = 180f;	// 回転速度（度/秒）

	protected PlayerData _data;
	protected Transform _body;
	protected bool _isRotate;
	protected Sequence _seq;

	public PlayerData Data { get { return _data; } }
	public float BodyAngle { get { return _body.localEulerAngles.y; } }

	// プレハブの見た目（Body）だけを複製する
	public void SetParams( PlayerData data )
	{
		_data = data;

		// Only the Body child is instantiated, not the prefab root.
		_body = Instantiate( data.prefab.transform.Find( "Body" ).gameObject ).transform;
		_body.parent = transform;
		_body.localPosition = new Vector3( 0f, data.modelOffsetY, 0f );

		// 手前に表示する
		Renderer[] renders = _body.GetComponentsInChildren< Renderer >();
		foreach( Renderer render in renders ){
			render.sharedMaterial = MainController.Instance.MaterialManager.GetFrontMaterial( render.sharedMaterial );
		}

		// The model stays hidden until Show is called.
		gameObject.SetActive( false );
	}

	// 表示：parentの中の位置・角度・大きさで
	public void Show( Transform parent, Vector3 pos, Vector3 angle, float scale, float bodyAngle, bool isRotate )
	{
		KillSeq();

		transform.parent = parent;
		transform.localPosition = pos;
		transform.localEulerAngles = angle;
		transform.localScale = Vector3.one * scale;
		_body.localEulerAngles = new Vector3( 0f, bodyAngle, 0f );
		_isRotate = isRotate;

		gameObject.SetActive( true );
	}

	// 時間をおいて隠す
	public void Hide( float delay, Action complete )
	{
		KillSeq();

		// A sequence holding only an interval acts as a timer; Show or Die kill it first, which
		// drops the pending hide and its callback.
		_seq = DOTween.Sequence()
			.OnComplete( () => {
				Die();
				if( complete != null ) complete();
			} )
			.AppendInterval( delay );
	}

	public void Die()
	{
		KillSeq();
		gameObject.SetActive( false );
	}

	protected void KillSeq()
	{
		if( _seq != null ) _seq.Kill();
	}

	void Update()
	{
		// At 180 degrees a second, a full turn takes two seconds.
		if( _isRotate ) _body.Rotate( new Vector3( 0f, ROTATE_SPEED * Time.deltaTime, 0f ) );
	}
}
