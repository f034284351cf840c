/*
 * Turns mouse-button swipes into game speed and player direction. After Init registers it,
 * MyUpdate runs each frame: a press stores an anchor point, and each held frame measures the drag
 * from it, locks the drag to one axis, sets the main controller's TimeScale from its size and
 * turns the player. Release sets TimeScale to zero.
 */
using UnityEngine;

/// <summary>
/// 入力周りを制御する
/// </summary>
public class InputController : IUpdatable
{
	protected float _dpi;

	/// <summary>スクロール開始の閾値</summary>
	protected float _switchDistance = 10.0f;

	/// <summary>スライド量に対する時間係数</summary>
	protected float _timeScaleRate = 10.5f;

	/// <summary>前フレーム情報：タッチの位置</summary>
	protected Vector2 _oldTouchPos;

	//前フレーム情報：自機の向き
	protected DirectionType _oldDirection;

	//前フレーム情報：縦スライド量
	protected float _oldDistanceH;

	//前フレーム情報：横スライド量
	protected float _oldDistanceW;


	protected SlideLevelType _slideLevelType;

	public SlideLevelType SlideLevelType {
		get{ return _slideLevelType; }
	}

	/// <summary>スクロールの種類</summary>
	public ScrollType Scroll {
		get{ return _scroll; }
		set{ _scroll = value; }
	}

	protected ScrollType _scroll;

	/// <summary>タッチ中か</summary>
	protected bool _isTouch;

	protected MainController _main;


	/// <summary>スライド感度間隔を切り替える</summary>
	public void SwitchSlideLevel(){
		// Cycles HIGH to LOW, LOW to DEFAULT and DEFAULT to HIGH; any other value is left
		// unchanged.
		switch (_slideLevelType) {
		case SlideLevelType.HIGH:
			SetSlideLevel (SlideLevelType.LOW);
			break;
		case SlideLevelType.DEFAULT:
			SetSlideLevel (SlideLevelType.HIGH);
			break;
		case SlideLevelType.LOW:
			SetSlideLevel (SlideLevelType.DEFAULT);
			break;
		}
	}

	protected void SetSlideLevel(SlideLevelType type){
		_slideLevelType = type;
		switch (_slideLevelType) {
		case SlideLevelType.HIGH:
			_timeScaleRate = 38.35f;
			break;
		case SlideLevelType.DEFAULT:
			_timeScaleRate = 31.04f;
			break;
		case SlideLevelType.LOW:
			_timeScaleRate = 26.08f;
			break;
		}
	}

	#region Input Control
	protected bool _inputPermit = true;
	public bool InputPermit {
		get{ return _inputPermit; }
		set{ 
			_inputPermit = value;
			// Revoking input ends any swipe in progress, resets scroll state and zeroes TimeScale
			// while playing.
			if (value == false) {
				TouchUp ();
			}
		}
	}
	protected bool _widthPermit = true;
	public bool WidthPermit {
		get{ return _widthPermit; }
		set{ _widthPermit = value; }
	}
	protected bool _heightPermit = true;
	public bool HeightPermit {
		get{ return _heightPermit; }
		set{ _heightPermit = value; }
	}
	#endregion


	public void Init(MainSaveData loadData, float fixDpi)
	{
		_dpi = fixDpi;
		// The threshold scales with screen density: a dpi of 320 gives about 9.9 pixels.
		_switchDistance = _dpi * 0.031f;
		_main = MainController.Instance;

		SetSlideLevel (loadData.slideLevelType);

		UpdateManager.AddUpdatable (this);
		MyUpdate ();
	}

	/// <summary>
	/// 自身が呼ばれるupdate処理
	/// </summary>
	public override void MyUpdate ()
	{
		if (InputPermit == false) {
			return;
		}
		if (Input.GetMouseButtonDown (0)) {
			TouchDown ();
		}
		if (Input.GetMouseButtonUp (0)) {
			TouchUp ();
		}
		if (_isTouch) {
			GoingTouchDown (Input.mousePosition, _oldTouchPos);
		}
	}

	/// <summary>
	/// スワイプ開始時
	/// </summary>
	protected void TouchDown()
	{
		// Outside play the press is ignored: _isTouch stays false, so no drag is tracked for it.
		if (_main.IsPlay == false) {
			_oldTouchPos = Vector3.zero;
			_scroll = ScrollType.NONE;
			return;
		}

		_oldTouchPos = Input.mousePosition;
		_isTouch = true;
	}

	/// <summary>
	/// スワイプ終了時
	/// </summary>
	protected void TouchUp()
	{
		//スワイプを終了したら、停止させる＆向きを戻す
		_isTouch = false;
		_scroll = ScrollType.NONE;
		_oldDirection = DirectionType.NONE;
		_oldDistanceH = _switchDistance;
		_oldDistanceW = _switchDistance;

		if (_main.IsPlay == false) {
			return;
		}
		_main.TimeScale = 0f;
	}

	/// <summary>
	/// スワイプ中
	/// </summary>
	public void GoingTouchDown(Vector3 newPos, Vector3 oldPos)
	{
		if (_main.IsPlay == false) {
			return;
		}
		float axisY = newPos.y - oldPos.y;
		float axisX = newPos.x - oldPos.x;

		// Pixel deltas are converted to inches. With dpi 320 and the DEFAULT rate of 31.04, a
		// 32-pixel vertical drag gives 0.1 inch and a TimeScale of 3.104.
		float distanceH = axisY / _dpi;
		float distanceW = axisX / _dpi;

		//タッチ方向変更チェック
		CheckChangeScloll (axisY, axisX);

		//スワイプの種類に応じて、ゲーム停止の仕方を変える
		switch (_scroll) {
		case ScrollType.HEIGHT:
			_main.TimeScale = Mathf.Abs (distanceH * _timeScaleRate);
			if (axisY > 0) {
				SetPlayerDirection (DirectionType.UP);
			} else if (axisY < 0) {
				SetPlayerDirection (DirectionType.DOWN);
			}
			break;
		case ScrollType.WIDTH:
			_main.TimeScale = Mathf.Abs (distanceW * _timeScaleRate);
			if (axisX > 0) {
				SetPlayerDirection (DirectionType.RIGHT);
			} else if (axisX < 0) {
				SetPlayerDirection (DirectionType.LEFT);
			}
			break;
		}

		// The anchor moves only once an axis is locked, so before that the drag grows from the
		// press point. Afterwards each frame measures only its own movement, so TimeScale follows
		// finger speed.
		if (_scroll != ScrollType.NONE)  {
			_oldTouchPos = newPos;
		}
	}

	#region スワイプ方向の取得処理
	/// <summary>
	///スワイプが終了するまで、縦か横かを固定する。
	/// 指が動いた時に、最初に超えた閾値で、スワイプ方向を決定している。
	/// 別方向へのスワイプは、スワイプ量が多きか、speed変化量が大きいときに変更可能
	/// </summary>
	protected void CheckChangeScloll(float distanceH, float distanceW)
	{
		// The arguments are raw pixel deltas, compared with _switchDistance in pixels; vertical
		// wins when both axes cross the threshold in the same frame.
		switch (_scroll) {
		case ScrollType.NONE:	//スクロール方向チェック
			if (Mathf.Abs(distanceH) > _switchDistance && _heightPermit) {
				_scroll = ScrollType.HEIGHT;
			}
			else if (Mathf.Abs(distanceW) > _switchDistance && _widthPermit) {
				_scroll = ScrollType.WIDTH;
			}
			break;
		case ScrollType.HEIGHT:	//縦→横へのスクロール切り替え
			// Switching needs the cross axis to lead now and to beat 1.5 times the previous
			// frame's delta. With a previous vertical delta of 4 and a new horizontal 7 and
			// vertical 2, the axis switches, since 7 > 2 and 7 > 6.
			if (
				Mathf.Abs(distanceW) > Mathf.Abs (distanceH)
				&& Mathf.Abs(distanceW) > Mathf.Abs(_oldDistanceH) * 1.5f
				&& _widthPermit
			) {
				_scroll = ScrollType.WIDTH;
			}
			break;
		case ScrollType.WIDTH:	//横→縦へのスクロール切り替え
			if (
				Mathf.Abs(distanceH) > Mathf.Abs(distanceW)
				&& Mathf.Abs(distanceH) > Mathf.Abs(_oldDistanceW) * 1.5f
				&& _heightPermit
			) {
				_scroll = ScrollType.HEIGHT;
			}
			break;
		}
		// These are stored every frame, including while no axis is locked, so the comparison is
		// always against the frame just before.
		_oldDistanceH = distanceH;
		_oldDistanceW = distanceW;
	}

	#endregion 


	/// <summary>
	/// プレイヤーの向きを決める
	/// </summary>
	protected void SetPlayerDirection(DirectionType type){
		// Only changes are forwarded, so holding a direction calls the main controller once.
		if (type == _oldDirection) {
			return;
		}
		_main.SetPlayerDirection (type);
		_oldDirection = type;
	}
}
