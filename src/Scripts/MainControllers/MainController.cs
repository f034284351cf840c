/*
 * Central singleton that wires the game together. Awake collects manager and controller components
 * from its own children and from the canvas hierarchy. InitAll then initialises them in a fixed
 * order from the loaded save data and starts WaitInit, which finishes startup after the splash
 * screen. Other code reaches those components through the read-only properties on Instance. The
 * flow methods (BeginGame, GameOver, ContinueGame, ResetGame, PauseGame) update the shared flags
 * and forward each event to the subsystems.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DG.Tweening;

public class MainController : MonoBehaviour {

    public GameObject canvas;

    protected BuyDataManager _buyManager;
    protected AdsManager _adsManager;
    protected RankingManager _rankingManager;
    protected NotifyManager _notifyManager;
    protected SocialManager _snsManager;
    protected SaveManager _saveManager;
    protected AnalyticsDataManager _analyticsData;
    protected InputController _input;
    protected TimeManager _timeManager;
    protected MaterialManager _materialManager;
    protected UIColorManager _uiColorManager;
    protected RateUsManager _rateUsManager;
    protected TheaterController _theater;
    protected BonusController _bonus;
    protected SpGiftController _spGift;
    protected LangManager _lang;
    protected CameraController _playerCamera;
    protected IndicatorController _indicator;
    protected EnemyMaker _enemyMaker;
    protected CityMaker _cityMaker;
    protected BulletMaker _bulletMaker;
    protected ParticleMaker _particleMaker;
    protected PowerObjectMaker _powerMaker;
    protected MuzzleDataManager _muzzleManager;
    protected HitTestManager _hitTestManager;
    protected ItemManager _itemManager;
    protected PlayerMaker _playerMaker;
    protected StoreBord _storeBord;
    protected OutGameController _outGame;
    protected ScoreController _scoreController;
    protected GuidController _guid;
    protected IngameUIController _ingameUI;
    protected DialogBord _dialog;
    protected TextMaker _textMaker;
    protected SoundMaker _soundMaker;
    protected LightController _light;
    protected BackGroundController _bg;
    protected PursuerController _pursuer;
    protected YardLineController _yardLine;
    protected DebugBord _debugBord;

    #region general

    /// <summary>
    /// Set in Awake before InitAll runs, so Init methods such as RateUsManager.Init and
    /// NotifyManager.SetNoticeEnable can already read it.
    /// </summary>
    public static MainController Instance = null;

    //game state
    protected bool _isLoaded;
    /// <summary>
    /// False while the game-over sequence plays. Set true once startup finishes, and again by
    /// ContinueGame and ResetGame.
    /// </summary>
    protected bool _isPlay;
    /// <summary>
    /// Set by BeginGame and cleared by ResetGame; ContinueGame leaves it as it is.
    /// </summary>
    protected bool _isBegin;
    protected bool _isPause;
    /// <summary>
    /// True on a launch with no save data; other code may change it through IsTraining.
    /// </summary>
    protected bool _isTraining;
    /// <summary>
    /// Read from the save in InitAll and changed here only by SwitchMode.
    /// </summary>
    protected ModeType _curMode;

    void Awake() {
        Application.targetFrameRate = 60;

        // Only the first instance becomes Instance and is kept across scene loads; any later one
        // destroys its own GameObject.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

        // GetComponentInChildren searches this GameObject and its children and returns null when
        // nothing matches, leaving that field null. InitAll then calls Init directly on most of
        // these fields.
        _buyManager = GetComponentInChildren<BuyDataManager>();
        _adsManager = GetComponentInChildren<AdsManager>();
        _rankingManager = GetComponentInChildren<RankingManager>();
        _notifyManager = GetComponentInChildren<NotifyManager>();
        _snsManager = GetComponentInChildren<SocialManager>();
        _saveManager = GetComponentInChildren<SaveManager>();
        _analyticsData = GetComponentInChildren<AnalyticsDataManager>();
        _input = GetComponentInChildren<InputController>();
        _timeManager = GetComponentInChildren<TimeManager>();
        _materialManager = GetComponentInChildren<MaterialManager>();
        _uiColorManager = GetComponentInChildren<UIColorManager>();
        _rateUsManager = GetComponentInChildren<RateUsManager>();
        _theater = GetComponentInChildren<TheaterController>();
        _bonus = GetComponentInChildren<BonusController>();
        _spGift = GetComponentInChildren<SpGiftController>();
        _lang = GetComponentInChildren<LangManager>();
        _playerCamera = GetComponentInChildren<CameraController>();
        _indicator = GetComponentInChildren<IndicatorController>();
        _enemyMaker = GetComponentInChildren<EnemyMaker>();
        _cityMaker = GetComponentInChildren<CityMaker>();
        _bulletMaker = GetComponentInChildren<BulletMaker>();
        _particleMaker = GetComponentInChildren<ParticleMaker>();
        _powerMaker = GetComponentInChildren<PowerObjectMaker>();
        _muzzleManager = GetComponentInChildren<MuzzleDataManager>();
        _hitTestManager = GetComponentInChildren<HitTestManager>();
        _itemManager = GetComponentInChildren<ItemManager>();
        _playerMaker = GetComponentInChildren<PlayerMaker>();
        _bg = GetComponentInChildren<BackGroundController>();
        _pursuer = GetComponentInChildren<PursuerController>();
        _yardLine = GetComponentInChildren<YardLineController>();

        // UI components are looked up under the canvas object instead, so canvas must be assigned
        // in the inspector before Awake runs.
        _storeBord = canvas.GetComponentInChildren<StoreBord>();
        _outGame = canvas.GetComponentInChildren<OutGameController>();
        _scoreController = canvas.GetComponentInChildren<ScoreController>();
        _guid = canvas.GetComponentInChildren<GuidController>();
        _ingameUI = canvas.GetComponentInChildren<IngameUIController>();
        _dialog = canvas.GetComponentInChildren<DialogBord>();
        _textMaker = canvas.GetComponentInChildren<TextMaker>();

        _soundMaker = GetComponentInChildren<SoundMaker>();
        _light = GetComponentInChildren<LightController>();

        _debugBord = canvas.GetComponentInChildren<DebugBord>();

        // Runs only after every field above is filled, because it calls Init on them directly.
        InitAll();
    }

    #endregion

    #region Getter

    public BuyDataManager Buy {
        get { return _buyManager; }
    }

    public StoreBord StoreBord {
        get { return _storeBord; }
    }

    public AdsManager Ads {
        get { return _adsManager; }
    }

    public RankingManager Ranking {
        get { return _rankingManager; }
    }

    public NotifyManager Notify {
        get { return _notifyManager; }
    }

    public SocialManager SnsManager {
        get { return _snsManager; }
    }

    public SaveManager SaveManager {
        get { return _saveManager; }
    }

    public AnalyticsDataManager AnalyticsData {
        get { return _analyticsData; }
    }

    public RateUsManager RateUsManager {
        get { return _rateUsManager; }
    }

    public DebugBord DebugBord {
        get { return _debugBord; }
    }

    public TimeManager TimeManager {
        get { return _timeManager; }
    }

    public PlayerMaker PlayerMaker {
        get { return _playerMaker; }
    }

    public EnemyMaker EnemyMaker {
        get { return _enemyMaker; }
    }

    public ScoreController Score {
        get { return _scoreController; }
    }

    public SoundMaker SoundMaker {
        get { return _soundMaker; }
    }

    public TextMaker UITextMaker {
        get { return _textMaker; }
    }

    public TheaterController Theater {
        get { return _theater; }
    }

    public BonusController Bonus {
        get { return _bonus; }
    }
    public SpGiftController SpGift {
        get { return _spGift; }
    }

    public LangManager LangManager {
        get { return _lang; }
    }

    public GuidController Guid {
        get { return _guid;}
    }

    public InputController Input {
        get { return _input; }

    }

    /// <summary>
    /// Writing sets TimeManager's eased target, clamped to 0..10. Reading returns the current eased
    /// value, so a read right after a write can still return the old scale.
    /// </summary>
    public float TimeScale {
        get { return _timeManager.TimeScale; }
        set { _timeManager.TimeScale = value; }
    }

    /// <summary>
    /// Sets the current scale and the target together, skipping the easing that TimeScale uses.
    /// </summary>
    public float ForceTimeScale {
        set { _timeManager.ForceTimeScale = value; }
    }

    public CameraController MainCamera {
        get { return _playerCamera; }
    }

    public LightController Light {
        get { return _light; }
    }

    public MuzzleDataManager MuzzleManager {
        get { return _muzzleManager; }
    }

    public ItemManager ItemManager {
        get { return _itemManager; }
    }

    public MaterialManager MaterialManager {
        get { return _materialManager; }
    }

    public IngameUIController InGameUI {
        get { return _ingameUI; }
    }

    public OutGameController OutGame {
        get { return _outGame; }
    }

    public DialogBord Dialog {
        get { return _dialog; }
    }

    public UIColorManager UIColor {
        get { return _uiColorManager; }
    }

    public ParticleMaker Particle {
        get { return _particleMaker; }
    }

    public PursuerController Pursuer {
        get { return _pursuer; }
    }

    public PowerObjectMaker PowerMaker {
        get { return _powerMaker; }
    }

    public BackGroundController BG {
        get { return _bg; }
    }

    public YardLineController yardLine {
        get { return _yardLine; }
    }

    public IndicatorController Indicator {
        get { return _indicator; } 
    }

    public BulletMaker Bullet {
        get { return _bulletMaker; }
    }

    public List<HitObject> AttentionHitObjectList
    {
        get { return _hitTestManager.AttentionList; }
    }

    public List<EnemyController> LiveEnemies
    {
        get { return _enemyMaker.LiveEnemies; }
    }

    public List<BulletController> LiveEnemyBullets {
        get { return _bulletMaker.LiveEnemyBullets; }
    }

    public int CurLevel {
        get { return _enemyMaker.CurLevel; }
    }

    public PlayerController CurPlayer
    {
        get { return _playerMaker.CurPlayer; }
    }

    /// <summary>
    /// Local position relative to the player's parent, not a world position.
    /// </summary>
    public Vector3 PlayerPos
    {
        get { return _playerMaker.CurPlayer.transform.localPosition; }
    }

    public Rect BgRect {
        get { return _bg.BGRect; }
    }


    #endregion

    #region init

    /// <summary>
    /// Screens taller than 1920 pixels are scaled down to 1920 high, keeping the aspect ratio. For
    /// example, 1080x2400 gives ratio 0.8, so the resolution becomes 864x1920 and dpi is multiplied
    /// by 0.8 before it is passed to the input controller.
    /// </summary>
    protected void InitAll() {
        float dpi = Screen.dpi;

        if (Screen.height > 1920) {
            float ratio = 1920f / Screen.height;
            if (ratio > 1f) {
                ratio = 1f;
            }
            dpi = dpi * ratio;
            int rWidth = (int)(Screen.width * ratio) ;
            int rHeight = (int)(Screen.height * ratio);
            Screen.SetResolution(rWidth, rHeight, true);
        }

        // HasSaveData is checked before LoadAll, so a launch without a save starts in training.
        if (!_saveManager.HasSaveData()) {
            _isTraining = true;
        }
        MainSaveData loadData = _saveManager.LoadAll();

        _curMode = loadData.curModeType;

        // UpdateManager.Init clears its lists, so it must run before TimeManager.Init and any
        // other component that registers with AddUpdatable.
        UpdateManager.Init();

        _input.Init(loadData, dpi);
        _timeManager.Init();
        GetComponentInChildren<FontManager>().Init();
        _debugBord.Init();

        _buyManager.Init(loadData);
        _scoreController.Init(loadData);
        _soundMaker.Init(loadData);
        _rateUsManager.Init(loadData);
        _notifyManager.Init(loadData);
        _adsManager.Init();
        _snsManager.Init(loadData);
        _itemManager.Init(loadData);
        _textMaker.Init();
        _hitTestManager.Init();

        _light.Init();
        _playerCamera.Init();
        _playerMaker.Init(loadData);
        _enemyMaker.Init();
        _cityMaker.Init();
        _powerMaker.Init();
        _muzzleManager.Init();
        _bulletMaker.Init();
        _storeBord.Init();
        _outGame.Init(loadData);
        _guid.Init();
        _ingameUI.Init(loadData);
        _dialog.Init();
        _particleMaker.Init();
        _pursuer.Init();
        _yardLine.Init();
        _bg.Init();

        _analyticsData.Init(loadData);

        // The rest of startup is deferred to a coroutine; IsLoaded and IsPlay stay false until its
        // callback runs.
        StartCoroutine(WaitInit(loadData));
    }


    protected IEnumerator WaitInit(MainSaveData loadData) {
        // Waits one frame, then keeps waiting while Unity's splash screen is showing.
        yield return null;
       

        yield return new WaitWhile(delegate(){ return Application.isShowingSplashScreen;});

        // OutGame.InitRun is given the callback that initialises the ranking, gift, theater, bonus
        // and language components. Only after those does the callback mark the game loaded and
        // playing.
        _outGame.InitRun(loadData,
            delegate {
                _guid.Reset();
                _ingameUI.StartRun(true);
                _rankingManager.Init();
                _spGift.Init(loadData);
                _theater.Init(loadData);
                _bonus.Init(loadData);
                _lang.Init(loadData);
             
                         
                _isLoaded = true;
                _isPlay = true; 
            }
           );
    }

    #endregion

    public bool IsLoaded {
        get { return _isLoaded; }
    }
    public bool IsPlay {
        get { return _isPlay; }
    }
    public bool IsBegin {
        get { return _isBegin; }
    }
    public bool IsPause {
        get { return _isPause; }
    }
    public bool IsTraining {
        get { return _isTraining; }
        set { _isTraining = value; }
    }
    public ModeType CurMode {
        get { return _curMode; }
    }
    /// <summary>
    /// NORMAL becomes HARD, HARD and ZEN become NORMAL, and any other mode is left unchanged. The
    /// enemy level list, score text and yard line colour are switched in every case, even when the
    /// mode did not change.
    /// </summary>
    public void SwitchMode() {
        if (_curMode == ModeType.NORMAL) {
            _curMode = ModeType.HARD;
        }else if(_curMode == ModeType.HARD){
            _curMode = ModeType.NORMAL;
        }else if (_curMode == ModeType.ZEN) {
            _curMode = ModeType.NORMAL;
        }

        _enemyMaker.SwitchLevelList();
        _scoreController.SwitchTextMode();
        _yardLine.SwitchColor();
    }

    /// <summary>
    /// Starts a run. It flags the run as begun, tells each gameplay subsystem, hides the in-game
    /// UI, counts the attempt in analytics and saves, then resets the update manager.
    /// </summary>
    public void BeginGame() {
        _isBegin = true;

        _scoreController.BeginGame();
        _playerMaker.BeginGame();
        _spGift.BeginGame();
        _bonus.BeginGame();
        _theater.BeginGame();
        _powerMaker.BeginGame();
        _textMaker.Reset();

        _ingameUI.Hide();

        _analyticsData.AttackCount ++;
        _saveManager.SaveAll();

        UpdateManager.Reset();
    }

    /// <summary>
    /// Returns at once; the sequence itself runs in GameOverAnimation over two WaitForSeconds
    /// steps.
    /// </summary>
    public void GameOver(Material material, Vector3 pos, Action callBack) {
        StartCoroutine(GameOverAnimation(material, pos, callBack));
    }

    protected IEnumerator GameOverAnimation(Material material, Vector3 pos, Action callBack) {
        // Play stops immediately and time is forced down to 0.02, so the moment of death is nearly
        // frozen while the score is finalised and the save is written.
        _isPlay = false;
        ForceTimeScale = 0.02f;
        CameraShake(2f);
        _scoreController.GameOver();

        _textMaker.Reset();
        _guid.GameOver();

        _analyticsData.CheckWaveCount(_enemyMaker.CurWaveCount);
        _saveManager.SaveAll();

        // After 0.4 seconds the caller's callback runs; callBack must be non-null or Invoke
        // throws.
        yield return new WaitForSeconds(0.4f);
        callBack.Invoke();

        // SlowStop drops time to 0.03 and lets it drift very slowly toward zero while the camera
        // and the enemy-break particle play out.
        _timeManager.SlowStop();
        _playerCamera.GameOver(5f);

        Particle.Play(Particle.dataEnemyBreak4, pos, material, true);

        // After another 0.6 seconds the out-game run screen starts.
        yield return new WaitForSeconds(.6f);

        _outGame.StartRun();
    }


    /// <summary>
    /// Resumes the same run. It calls Continue on the score and the player, resets the camera,
    /// particles and pursuer, and sets the time scale target to 0 so time eases up from a stop.
    /// Unlike ResetGame, it leaves _isBegin set.
    /// </summary>
    public void ContinueGame() {

        _scoreController.Continue();
        _playerMaker.CurPlayer.Continue();
        _playerCamera.Reset(true);
        _particleMaker.Reset();
        _pursuer.ResetPos(false);
        TimeScale = 0f;
        _isPlay = true;
    }

    /// <summary>
    /// Clears the begun flag and the time scale target and sends the reset analytics event. It then
    /// resets every gameplay subsystem before showing the in-game UI and allowing play again.
    /// </summary>
    public void ResetGame() {
        _isBegin = false;
        TimeScale = 0f;

        _analyticsData.SendDataResetGame();
        _snsManager.ResetGame();
        _scoreController.Reset();
        _playerCamera.Reset(false);
        _playerMaker.Reset();
        _particleMaker.Reset();
        _pursuer.ResetPos(true);
        _bg.Reset();
        _enemyMaker.Reset();
        _cityMaker.Reset();
        _powerMaker.Reset();
        _outGame.Reset();
        _bulletMaker.Reset();
        _itemManager.Reset();
        _spGift.Reset();
        _theater.Reset();
        _bonus.Reset();
        _yardLine.Reset();
        _light.Reset();
        _guid.Reset();

        _ingameUI.StartRun(true);

        _isPlay = true;
    }

    /// <summary>
    /// Pausing forces the time scale to 0 immediately, blocks input and shows the localised pause
    /// word in magenta with the result text. Resuming re-enables input and hides the pause text and
    /// result board.
    /// </summary>
    public void PauseGame(bool val) {
        _isPause = val;

        PlayButtonSE();
        _playerCamera.PauseMove(val);
        _soundMaker.SwitchNoiseMute(val);

        if(val){
            _timeManager.ForceTimeScale = 0f;
            _input.InputPermit = false;

            _ingameUI.StartRun(false);

            _textMaker.HideAll(true);
            _textMaker.DisplayWord(_lang.GetStrLangPause(), false, false, _uiColorManager.MAZENTA, true);
            _outGame.GameOverBord.ForceShowResultText();
        }else{
            _input.InputPermit = true;
            _ingameUI.Hide();
            _textMaker.HideAll(true);
            _outGame.GameOverBord.Die();
        }
    }

    public void SetActiveCanvas(bool val) {
        canvas.SetActive(val);
    }

    public void SetPlayerDirection(DirectionType type) {
        _playerMaker.CurPlayer.SetDirection(type);
    }

    public void AddItemPlayer(ItemType itemType) {
        _playerMaker.CurPlayer.AddItem(itemType);
    }

    public void SetPlayerFixPos(PlayerController player, HitObject obj) {
        _hitTestManager.SetPlayerFixPos(player, obj);
    }

    public void AddHitObj(HitObject obj) {
        _hitTestManager.AddObject(obj);
    }

    public void PlayButtonSE() {
        _soundMaker.PlaySE(_soundMaker.seBreakBuil, 0.4f, 1.1f);
    }

    public void CameraShake(float strengs) {
        _playerCamera.Shake(strengs, true);
    }

    public void CreateBullet(MuzzleController muzzle, BulletData bulletData, Vector3 pos, Vector3 angle, EnemyController ownerEnemy, Transform rotateTarget = null) {
        _bulletMaker.CreateBullet(muzzle, bulletData, pos, angle, ownerEnemy, rotateTarget);
    }
}
