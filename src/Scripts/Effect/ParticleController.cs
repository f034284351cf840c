/*
 * Pooled particle effect that plays at a position with an optional material override and registers
 * with UpdateManager only while shown, so MyUpdate can keep its playback speed tied to the game's
 * time scale.
 */
using UnityEngine;

public class ParticleController : IUpdatable {

    protected ParticleMaker _maker;
    protected ParticleSystem _particle;
    protected Material _defaultMaterial;
    protected float _baseTime;
    protected ParticleSystemRenderer _renderer;
    protected bool _special;

    /// <summary>
    /// Must run once before Play. It caches the particle system, its renderer and the renderer's
    /// starting material, then stops and hides the object so it begins inactive and outside the
    /// update loop.
    /// </summary>
    public void Init(ParticleMaker maker) {
        _maker = maker;
        _particle = GetComponent<ParticleSystem>();
        _renderer = _particle.GetComponent<ParticleSystemRenderer>();
        _defaultMaterial = _renderer.sharedMaterial;
        _particle.Stop();
        Hide();
    }

    public void Hide() {
        gameObject.SetActive(false);
        UpdateManager.RemoveUpdatable(this);
    }

    /// <summary>
    /// Reparents the object under the maker before stopping it, so an effect that was attached
    /// elsewhere returns to the maker.
    /// </summary>
    public void Stop() {
        transform.parent = _maker.transform;
        _particle.Stop();
    }

    public void Play(Vector3 initPos, Material material, bool special, float baseTime = 0f) {
        _special = special;
        _baseTime = baseTime;
        transform.localPosition = initPos;


        if(material != null){
            _renderer.sharedMaterial = material;
        }else{
            _renderer.sharedMaterial = _defaultMaterial;
        }

        // Deactivating first forces a fresh enable even if the object is still active from an
        // earlier Play.
        gameObject.SetActive(false);
        gameObject.SetActive(true);
        UpdateManager.AddUpdatable(this);
    }

    public override void MyUpdate() {
        // A special effect runs at 1.5x for its first 0.1 s of playback. Otherwise speed is the
        // game time scale plus baseTime, e.g. 0.5 + 0.2 gives 0.7, and a scale of 0 with no
        // baseTime freezes the effect.
        if (!_particle.IsAlive() || !_particle.isPlaying) { return; }
        if (_special && _particle.time < 0.1f) {
            _particle.playbackSpeed = 1.5f;
        }else{
            _particle.playbackSpeed = MainController.Instance.TimeScale + _baseTime;
        }
    }
}
