/*
 * Eases a game-wide time scale toward a target each update, clamped to 0..10, as a separate value
 * from Unity's own Time.timeScale. Init registers the manager with UpdateManager and takes one
 * step at once.
 */
using UnityEngine;

public class TimeManager : IUpdatable {

    protected const float Limit_MIN = 0f;
    protected const float Limit_MAX = 10f;

    protected float _timeScale;
    protected float _timeScaleTarget;
    protected float _transformSpeed;

    public void Init() {
        UpdateManager.AddUpdatable(this);
        MyUpdate();
    }

    public float TimeScale {
        set {
            // Every write resets the easing rate to 15, which undoes the slow rate set by
            // SlowStop.
            _transformSpeed = 15f;

            if (value <= Limit_MIN) {
                value = Limit_MIN;
            }else if (value >= Limit_MAX) {
                value = Limit_MAX;
            }
            _timeScaleTarget = value;
        }
        get { return _timeScale; }
    }

    /// <summary>
    /// Sets current and target with no clamp; the next MyUpdate clamps the current value to 0..10.
    /// </summary>
    public float ForceTimeScale {
        set { _timeScaleTarget = value;
        _timeScale = value; }
    }

    /// <summary>
    /// Starts from 0.03 and moves toward 0 at rate 0.03, which is at most 0.0006 of the gap per
    /// frame.
    /// </summary>
    public void SlowStop() {
        _timeScale = 0.03f;
        _timeScaleTarget = 0f;
        _transformSpeed = 0.03f;
    }

    public override void MyUpdate() {
        float deltaTime = Time.deltaTime;
        // Capping the frame time at 0.02 s keeps one long frame from overshooting the target.
        if (deltaTime >= 0.02f) {
            deltaTime = 0.02f;
        }

        // Moves a fraction of the remaining gap each frame. For example, with rate 15 and a 0.016
        // s frame the fraction is 0.24, so going from 0 toward 1 reaches 0.24 after one frame.
        _timeScale += (_timeScaleTarget - _timeScale) * (deltaTime * _transformSpeed);

        if (_timeScale <= Limit_MIN) {
            _timeScale = Limit_MIN;
        }else if (_timeScale >= Limit_MAX) {
            _timeScale = Limit_MAX;
        }
    }
}
