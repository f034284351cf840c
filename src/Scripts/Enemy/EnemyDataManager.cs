/*
 * Builds the catalogue of enemy variants: each public EnemyData field gets a prefab, a material, a
 * break particle, movement numbers, hit points and a score, and some also get zigzag, jump or
 * firing settings. SetEnemyData does everything in one pass. It first appends every entry to
 * _allDataList, then copies prefabs from the Inspector-assigned GameObject fields, then fills
 * values taken from MainController's MaterialManager, Particle, MuzzleManager and SoundMaker.
 * Other code reads the results through the named fields or through AllDataList. None of these
 * settings exist until SetEnemyData has run, so it must be called after MainController.Instance
 * and those managers are ready.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// The class declares no Awake or Start, so none of its setup runs until another script calls
/// SetEnemyData. As a MonoBehaviour it lives on a scene object, which is where the prefab slots
/// below are filled.
/// </summary>
public class EnemyDataManager : MonoBehaviour
{
    /// <summary>
    /// Cached MainController singleton. It stays null until SetEnemyData assigns it, and every
    /// material, particle and bullet prefab lookup in that method goes through it.
    /// </summary>
    protected MainController _main;

    /// <summary>
    /// Prefab slots filled in the Unity Inspector; SerializeField lets Unity serialize these
    /// protected fields. An empty slot stays null, and SetEnemyData copies that null into
    /// EnemyData.prefab without any check. Many slots feed more than one entry; for example,
    /// goLapter feeds lapterA through lapterD.
    /// </summary>
    [SerializeField]
    protected GameObject goDogWalk;
    [SerializeField]
    protected GameObject goDogRun;
    [SerializeField]
    protected GameObject goLapter;
    [SerializeField]
    protected GameObject goPenguinSmall;
    [SerializeField]
    protected GameObject goPenguinBig;
    [SerializeField]
    protected GameObject goCarWagon;
    [SerializeField]
    protected GameObject goCarSedan;
    [SerializeField]
    protected GameObject goBird;
    [SerializeField]
    protected GameObject goFlogSmall;
    [SerializeField]
    protected GameObject goFlogBig;
    [SerializeField]
    protected GameObject goSnake;
    [SerializeField]
    protected GameObject goHumvieSide;
    [SerializeField]
    protected GameObject goHumvieRotate;
    [SerializeField]
    protected GameObject goHumvieFront;
    [SerializeField]
    protected GameObject goAnomalo;
    [SerializeField]
    protected GameObject goAnomaloBig;
    [SerializeField]
    protected GameObject goLion;
    [SerializeField]
    protected GameObject goBear;
    [SerializeField]
    protected GameObject goBearMissile;
    [SerializeField]
    protected GameObject goApache;
    [SerializeField]
    protected GameObject goTlack;
    [SerializeField]
    protected GameObject goManmothBig;
    [SerializeField]
    protected GameObject goManmothSmall;
    [SerializeField]
    protected GameObject goTrex;
    [SerializeField]
    protected GameObject goTrooperWalk;
    [SerializeField]
    protected GameObject goTrooperRun;
    [SerializeField]
    protected GameObject goCanon;
    [SerializeField]
    protected GameObject goCanonBarrier;
    [SerializeField]
    protected GameObject goSpider;
    [SerializeField]
    protected GameObject goNemesis;
    [SerializeField]
    protected GameObject goDrone;
    [SerializeField]
    protected GameObject goKabuto;
    [SerializeField]
    protected GameObject goRhino;
    [SerializeField]
    protected GameObject goNessieBig;
    [SerializeField]
    protected GameObject goSharkBig;

    /// <summary>
    /// Holds every configured entry in the order of the Add calls in SetEnemyData. It stays empty
    /// until that method runs.
    /// </summary>
    protected List<EnemyData> _allDataList = new List<EnemyData>();
    /// <summary>
    /// Returns the list object itself rather than a copy, so callers see its current contents, and
    /// any change they make alters this manager's list.
    /// </summary>
    public List<EnemyData> AllDataList { get { return _allDataList; } }


    /// <summary>
    /// Each entry is created at field initialization, so SetEnemyData can write into all of them
    /// without null checks. There are 61 fields. A new one must also get an Add call and a prefab
    /// line in SetEnemyData, otherwise it is missing from AllDataList or has no prefab.
    /// </summary>
    public EnemyData dogA = new EnemyData();
    public EnemyData dogB = new EnemyData();
    public EnemyData dogC = new EnemyData();
    public EnemyData dogT = new EnemyData();
    public EnemyData lapterA = new EnemyData();
    public EnemyData lapterB = new EnemyData();
    public EnemyData lapterC = new EnemyData();
    public EnemyData lapterD = new EnemyData();
    public EnemyData penguinT = new EnemyData();
    public EnemyData penguinA = new EnemyData();
    public EnemyData penguinB = new EnemyData();
    public EnemyData penguinC = new EnemyData();
    public EnemyData carA = new EnemyData();
    public EnemyData carB = new EnemyData();
    public EnemyData carC = new EnemyData();
    public EnemyData birdA = new EnemyData();
    public EnemyData birdB = new EnemyData();
    public EnemyData flogA = new EnemyData();
    public EnemyData flogB = new EnemyData();
    public EnemyData flogC = new EnemyData();
    public EnemyData flogD = new EnemyData();
    public EnemyData snakeA = new EnemyData();
    public EnemyData snakeB = new EnemyData();
    public EnemyData humvieA = new EnemyData();
    public EnemyData humvieB = new EnemyData();
    public EnemyData humvieC = new EnemyData();
    public EnemyData anomaloA = new EnemyData();
    public EnemyData anomaloB = new EnemyData();
    public EnemyData lionT = new EnemyData();
    public EnemyData lionA = new EnemyData();
    public EnemyData lionB = new EnemyData();
    public EnemyData bearA = new EnemyData();
    public EnemyData bearB = new EnemyData();
    public EnemyData bearC = new EnemyData();
    public EnemyData apacheA = new EnemyData();
    public EnemyData apacheB = new EnemyData();
    public EnemyData tlackA = new EnemyData();
    public EnemyData tlackB = new EnemyData();
    public EnemyData manmothA = new EnemyData();
    public EnemyData manmothB = new EnemyData();
    public EnemyData manmothC = new EnemyData();
    public EnemyData trexA = new EnemyData();
    public EnemyData trooperA = new EnemyData();
    public EnemyData trooperB = new EnemyData();
    public EnemyData trooperC = new EnemyData();
    public EnemyData trooperD = new EnemyData();
    public EnemyData canonA = new EnemyData();
    public EnemyData canonB = new EnemyData();
    public EnemyData spiderA = new EnemyData();
    public EnemyData nemesisA = new EnemyData();
    public EnemyData bearD = new EnemyData();
    public EnemyData droneA = new EnemyData();
    public EnemyData droneB = new EnemyData();
    public EnemyData rhinoA = new EnemyData();
    public EnemyData rhinoB = new EnemyData();
    public EnemyData NessieA = new EnemyData();
    public EnemyData sharkA = new EnemyData();
    public EnemyData manmothD = new EnemyData();
    public EnemyData manmothE = new EnemyData();
    public EnemyData manmothF = new EnemyData();
    public EnemyData kabutoA = new EnemyData();


    /// <summary>
    /// The method works in three phases: list registration, prefab mapping, then per-entry values.
    /// Each call appends all 61 entries again, so each entry appears in the list exactly once only
    /// after a single call. List positions follow the Add order, which matches field declaration
    /// order: dogA is index 0, penguinT index 8 and kabutoA index 60.
    /// </summary>
    public void SetEnemyData()
    {
        // If MainController.Instance is null here, the list and prefab phases still finish,
        // because neither touches _main. The first exception then comes at dogA.material, which
        // leaves every entry without its per-entry values.
        _main = MainController.Instance;

        //リストに追加
        _allDataList.Add(dogA);
        _allDataList.Add(dogB);
        _allDataList.Add(dogC);
        _allDataList.Add(dogT);
        _allDataList.Add(lapterA);
        _allDataList.Add(lapterB);
        _allDataList.Add(lapterC);
        _allDataList.Add(lapterD);
        _allDataList.Add(penguinT);
        _allDataList.Add(penguinA);
        _allDataList.Add(penguinB);
        _allDataList.Add(penguinC);
        _allDataList.Add(carA);
        _allDataList.Add(carB);
        _allDataList.Add(carC);
        _allDataList.Add(birdA);
        _allDataList.Add(birdB);
        _allDataList.Add(flogA);
        _allDataList.Add(flogB);
        _allDataList.Add(flogC);
        _allDataList.Add(flogD);
        _allDataList.Add(snakeA);
        _allDataList.Add(snakeB);
        _allDataList.Add(humvieA);
        _allDataList.Add(humvieB);
        _allDataList.Add(humvieC);
        _allDataList.Add(anomaloA);
        _allDataList.Add(anomaloB);
        _allDataList.Add(lionT);
        _allDataList.Add(lionA);
        _allDataList.Add(lionB);
        _allDataList.Add(bearA);
        _allDataList.Add(bearB);
        _allDataList.Add(bearC);
        _allDataList.Add(apacheA);
        _allDataList.Add(apacheB);
        _allDataList.Add(tlackA);
        _allDataList.Add(tlackB);
        _allDataList.Add(manmothA);
        _allDataList.Add(manmothB);
        _allDataList.Add(manmothC);
        _allDataList.Add(trexA);
        _allDataList.Add(trooperA);
        _allDataList.Add(trooperB);
        _allDataList.Add(trooperC);
        _allDataList.Add(trooperD);
        _allDataList.Add(canonA);
        _allDataList.Add(canonB);
        _allDataList.Add(spiderA);
        _allDataList.Add(nemesisA);
        _allDataList.Add(bearD);
        _allDataList.Add(droneA);
        _allDataList.Add(droneB);
        _allDataList.Add(rhinoA);
        _allDataList.Add(rhinoB);
        _allDataList.Add(NessieA);
        _allDataList.Add(sharkA);
        _allDataList.Add(manmothD);
        _allDataList.Add(manmothE);
        _allDataList.Add(manmothF);
        _allDataList.Add(kabutoA);

        //-----プレハブ-----
        dogA.prefab = goDogWalk;
        // Prefabs map many-to-one: dogB, dogC and dogT all reuse goDogRun, while dogA alone uses
        // goDogWalk. Apart from the prefab, variants of one animal differ only by the values set
        // further down.
        dogB.prefab = goDogRun;
        dogC.prefab = goDogRun;
        dogT.prefab = goDogRun;
        lapterA.prefab = goLapter;
        lapterB.prefab = goLapter;
        lapterC.prefab = goLapter;
        lapterD.prefab = goLapter;
        penguinT.prefab = goPenguinSmall;
        penguinA.prefab = goPenguinSmall;
        penguinB.prefab = goPenguinSmall;
        penguinC.prefab = goPenguinBig;
        carA.prefab = goCarWagon;
        carB.prefab = goCarSedan;
        carC.prefab = goCarWagon;
        birdA.prefab = goBird;
        birdB.prefab = goBird;
        flogA.prefab = goFlogSmall;
        flogB.prefab = goFlogSmall;
        flogC.prefab = goFlogBig;
        flogD.prefab = goFlogBig;
        snakeA.prefab = goSnake;
        snakeB.prefab = goSnake;
        // humvieA and humvieC share goHumvieFront, and humvieB uses goHumvieRotate. No humvie
        // entry is given goHumvieSide here.
        humvieA.prefab = goHumvieFront;
        humvieB.prefab = goHumvieRotate;
        humvieC.prefab = goHumvieFront;
        anomaloA.prefab = goAnomalo;
        anomaloB.prefab = goAnomaloBig;
        lionT.prefab = goLion;
        lionA.prefab = goLion;
        lionB.prefab = goLion;
        bearA.prefab = goBear;
        bearB.prefab = goBear;
        // bearC takes goBearMissile while bearA, bearB and bearD use goBear. bearC is also the
        // only bear given muzzleData below.
        bearC.prefab = goBearMissile;
        apacheA.prefab = goApache;
        apacheB.prefab = goApache;
        tlackA.prefab = goTlack;
        tlackB.prefab = goTlack;
        // manmothA, C, D and E take the big prefab, and manmothB and F the small one. Size
        // differences between them come mostly from animScale further down.
        manmothA.prefab = goManmothBig;
        manmothB.prefab = goManmothSmall;
        manmothC.prefab = goManmothBig;
        trexA.prefab = goTrex;
        trooperA.prefab = goTrooperWalk;
        trooperB.prefab = goTrooperWalk;
        trooperC.prefab = goTrooperRun;
        trooperD.prefab = goTrooperRun;
        canonA.prefab = goCanon;
        canonB.prefab = goCanonBarrier;
        spiderA.prefab = goSpider;
        nemesisA.prefab = goNemesis;
        bearD.prefab = goBear;
        droneA.prefab = goDrone;
        droneB.prefab = goDrone;
        rhinoA.prefab = goRhino;
        rhinoB.prefab = goRhino;
        NessieA.prefab = goNessieBig;
        sharkA.prefab = goSharkBig;
        manmothD.prefab = goManmothBig;
        manmothE.prefab = goManmothBig;
        manmothF.prefab = goManmothSmall;
        kabutoA.prefab = goKabuto;




        // Per-entry blocks follow, separated by dashed comment lines. Any EnemyData member a block
        // does not assign keeps its initial value; the dog entries, for example, never set hp.
        // Materials follow a rule that holds for every block in this method: each entry with a
        // chaseSpeed uses enemy3, and each entry with zigzagData uses enemy2.
        dogA.material = _main.MaterialManager.enemy1;
        dogA.animScale = 1.4f;
        dogA.speed = 13;
        dogA.score = 1;
        dogA.particle = _main.Particle.dataEnemyBreak1;
        //--------------
        dogB.material = _main.MaterialManager.enemy1;
        // dogB has the same material, particle and score as dogA but more than twice the speed (27
        // against 13) and a smaller animScale (1 against 1.4).
        dogB.animScale = 1;
        dogB.speed = 27;
        dogB.score = 1;
        dogB.particle = _main.Particle.dataEnemyBreak1;
        //--------------
        dogC.material = _main.MaterialManager.enemy3;
        // dogC is the first entry here to set displayCountLimit and chaseSpeed. It triples the dog
        // score to 3.
        dogC.displayCountLimit = 5;
        dogC.chaseSpeed = 1.5f;
        dogC.animScale = 1;
        dogC.speed = 20;
        dogC.score = 3;
        dogC.particle = _main.Particle.dataEnemyBreak1;
        //--------------
        dogT.material = _main.MaterialManager.enemy1;
        dogT.animScale = 0.9f;
        dogT.speed = 22;
        dogT.score = 1;
        dogT.particle = _main.Particle.dataEnemyBreak1;
        //--------------
        lapterA.material = _main.MaterialManager.enemy1;
        // lapterA, lapterB and lapterC are identical except for animScale and speed, which rise
        // together: 0.6/10, 1/20 and 1.5/27. All three have hp 2, score 3 and dataEnemyBreak2.
        lapterA.animScale = 0.6f;
        lapterA.speed = 10;
        lapterA.hp = 2;
        lapterA.score = 3;
        lapterA.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        lapterB.material = _main.MaterialManager.enemy1;
        lapterB.animScale = 1;
        lapterB.speed = 20;
        lapterB.hp = 2;
        lapterB.score = 3;
        lapterB.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        lapterC.material = _main.MaterialManager.enemy1;
        lapterC.animScale = 1.5f;
        lapterC.speed = 27;
        lapterC.hp = 2;
        lapterC.score = 3;
        lapterC.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        lapterD.material = _main.MaterialManager.enemy3;
        // lapterD keeps the lapter hp of 2 but doubles the score to 6 and adds the chase fields
        // with the enemy3 material.
        lapterD.displayCountLimit = 3;
        lapterD.chaseSpeed = 0.6f;
        lapterD.animScale = 1.5f;
        lapterD.speed = 22;
        lapterD.hp = 2;
        lapterD.score = 6;
        lapterD.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        penguinT.material = _main.MaterialManager.enemy1;
        penguinT.animScale = 1;
        penguinT.speed = 15;
        penguinT.hp = 1;
        penguinT.score = 1;
        penguinT.particle = _main.Particle.dataEnemyBreak1;
        //--------------
        penguinA.material = _main.MaterialManager.enemy1;
        penguinA.animScale = 2.3f;
        penguinA.speed = 22;
        penguinA.hp = 1;
        penguinA.score = 1;
        penguinA.particle = _main.Particle.dataEnemyBreak1;
        //--------------
        EnemyZigzagData zigzagPenguinB = new EnemyZigzagData();
        // penguinB's zigzag settings are built in a local and attached as the last line of its
        // block. The angles alternate 50 and -50, duration and interval are both 0.30, and the
        // ease comes from DOTween's Ease enum.
        zigzagPenguinB.angles = new float[] { 50, -50 };
        zigzagPenguinB.duration = 0.30f;
        zigzagPenguinB.interval = 0.30f;
        zigzagPenguinB.ease = Ease.Linear;
        penguinB.material = _main.MaterialManager.enemy2;
        penguinB.animScale = 3.4f;
        penguinB.speed = 24;
        penguinB.hp = 1;
        penguinB.score = 2;
        penguinB.particle = _main.Particle.dataEnemyBreak1;
        penguinB.zigzagData = zigzagPenguinB;
        //--------------
        penguinC.material = _main.MaterialManager.enemy3;
        // penguinC is one of three entries, with bearD and flogD, that set speedRange and
        // chaseSpeedRange next to speed and chaseSpeed. Its hp of 10 is ten times penguinA's, and
        // its score is 40.
        penguinC.animScale = 1.5f;
        penguinC.speed = 18;
        penguinC.speedRange = 6;
        penguinC.displayCountLimit = 2;
        penguinC.limitDistanceExteW = 100;
        penguinC.limitDistanceExteH = 100;
        penguinC.chaseSpeed = 2.0f;
        penguinC.chaseSpeedRange = 1.0f;
        penguinC.hp = 10;
        penguinC.score = 40;
        penguinC.particle = _main.Particle.dataEnemyBreak3;        

        //-------------
        carA.material = _main.MaterialManager.enemy1;
        carA.animScale = 1;
        carA.speed = 15;
        // The car entries step up in hp and score: carA 3/5, carB 4/8, and carC 4/15 once zigzag
        // is added.
        carA.hp = 3;
        carA.score = 5;
        carA.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        carB.material = _main.MaterialManager.enemy1;
        carB.animScale = 1;
        carB.speed = 25;
        carB.hp = 4;
        carB.score = 8;
        carB.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        EnemyZigzagData zigzagCarC = new EnemyZigzagData();
        // carC swings between 30 and -30 with a 0.35 duration and interval under InOutSine. It
        // shares the wagon prefab with carA.
        zigzagCarC.angles = new float[] { 30, -30 };
        zigzagCarC.duration = 0.35f;
        zigzagCarC.interval = 0.35f;
        zigzagCarC.ease = Ease.InOutSine;

        carC.material = _main.MaterialManager.enemy2;
        carC.animScale = 1;
        carC.speed = 22;
        carC.hp = 4;
        carC.score = 15;
        carC.particle = _main.Particle.dataEnemyBreak2;
        carC.zigzagData = zigzagCarC;
        //--------------
        birdA.material = _main.MaterialManager.enemy1;
        birdA.animScale = 1;
        birdA.speed = 16;
        birdA.particle = _main.Particle.dataEnemyBreak1;
        birdA.score = 1;
        //--------------
        birdB.material = _main.MaterialManager.enemy3;
        // birdB's displayCountLimit of 40 is the largest in this method. Its other values match
        // birdA apart from the chase speed, material and a score of 2.
        birdB.displayCountLimit = 40;
        birdB.chaseSpeed = 0.5f;
        birdB.animScale = 1;
        birdB.speed = 16;
        birdB.particle = _main.Particle.dataEnemyBreak1;
        birdB.score = 2;
        //--------------
        EnemyJumpData jumpFlogA = new EnemyJumpData();
        // jumpFlogA is assigned to flogA here and to flogC below, after all its values are set.
        // Editing these two numbers therefore changes the jump timing of both entries.
        jumpFlogA.duration = 0.27f;
        jumpFlogA.interval = 0.20f;
        flogA.material = _main.MaterialManager.enemy1;
        flogA.animScale = 1;
        flogA.speed = 20;
        flogA.jumpData = jumpFlogA;
        flogA.particle = _main.Particle.dataEnemyBreak1;
        flogA.score = 1;
        //--------------
        flogC.material = _main.MaterialManager.enemy1;
        flogC.animScale = 1;
        flogC.speed = 25;
        flogC.jumpData = jumpFlogA;
        flogC.hp = 8;
        flogC.score = 10;
        flogC.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        EnemyJumpData jumpFlogB = new EnemyJumpData();
        // flogB is the only entry given both jumpData and zigzagData. Its jump interval is 0, and
        // its zigzag steps through 0, 90, 0 and -90 with a 0.10 duration and no interval assigned.
        jumpFlogB.duration = 0.27f;
        jumpFlogB.interval = 0;
        EnemyZigzagData zigzagFlogB = new EnemyZigzagData();
        zigzagFlogB.angles = new float[] { 0, 90, 0, -90 };
        zigzagFlogB.duration = 0.10f;
        zigzagFlogB.ease = Ease.OutCubic;
        flogB.material = _main.MaterialManager.enemy2;
        flogB.animScale = 1;
        flogB.speed = 20;
        flogB.jumpData = jumpFlogB;
        flogB.zigzagData = zigzagFlogB;
        flogB.particle = _main.Particle.dataEnemyBreak1;
        flogB.score = 2;
        //--------------
        snakeA.material = _main.MaterialManager.enemy1;
        // snakeA and snakeB both cap displayCountLimit at 20 and have hp 3. snakeB is the only
        // entry using enemy2 without zigzagData.
        snakeA.displayCountLimit = 20;
        snakeA.animScale = 1;
        snakeA.speed = 13;
        snakeA.hp = 3;
        snakeA.score = 3;
        snakeA.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        snakeB.material = _main.MaterialManager.enemy2;
        snakeB.displayCountLimit = 20;
        snakeB.animScale = 3;
        snakeB.speed = 27;
        snakeB.hp = 3;
        snakeB.score = 5;
        snakeB.particle = _main.Particle.dataEnemyBreak2;

        // bulletMine sets up the template that most enemy bullets below repeat field by field:
        // goEnemyBullet prefab, orangeSuper material, big-bullet break particle, trail particle at
        // trailPos.z -1, and rotateSpeed 2000. This one has speed 17 and damage 3.
        BulletData bulletMine = new BulletData();
        bulletMine.isFlush = true;
        bulletMine.rotateSpeed = 2000;
        bulletMine.prefab = _main.MuzzleManager.goEnemyBullet;
        bulletMine.material = _main.MaterialManager.orangeSuper;
        bulletMine.particle = _main.Particle.dataBigBulletBreak;
        bulletMine.trailParticle = _main.Particle.dataTrailBullet;
        bulletMine.trailPos.z = -1;
        bulletMine.changeParticleColor = true;
        bulletMine.speed = 17;
        bulletMine.damage = 3;
        // muzzleMine fires a rapidCount of 3 at rapidInterval 0.5 with restInterval 1. Both
        // humvieA and humvieC take it, so a change here affects both.
        MuzzleData muzzleMine = new MuzzleData();
        muzzleMine.rapidCount = 3;
        muzzleMine.rapidInterval = 0.5f;
        muzzleMine.restInterval = 1;
        muzzleMine.bulletData = bulletMine;
        //--------------
        humvieA.material = _main.MaterialManager.enemy1;
        humvieA.displayCountLimit = 6;
        humvieA.animScale = 1;
        humvieA.speed = 10;
        humvieA.muzzleData = muzzleMine;
        humvieA.hp = 15;
        humvieA.score = 25;
        humvieA.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        humvieC.material = _main.MaterialManager.enemy3;
        humvieC.displayCountLimit = 5;
        humvieC.chaseSpeed = 0.8f;
        humvieC.animScale = 1;
        humvieC.speed = 15;
        humvieC.muzzleData = muzzleMine;
        humvieC.hp = 15;
        humvieC.score = 25;
        humvieC.particle = _main.Particle.dataEnemyBreak3;

        // bulletWaka matches bulletMine field for field. muzzleWaka differs only in rapidCount 5
        // and rapidInterval 0.2, against 3 and 0.5, and it is assigned to humvieB alone.
        BulletData bulletWaka = new BulletData();
        bulletWaka.isFlush = true;
        bulletWaka.rotateSpeed = 2000;
        bulletWaka.prefab = _main.MuzzleManager.goEnemyBullet;
        bulletWaka.material = _main.MaterialManager.orangeSuper;
        bulletWaka.particle = _main.Particle.dataBigBulletBreak;
        bulletWaka.trailParticle = _main.Particle.dataTrailBullet;
        bulletWaka.trailPos.z = -1;
        bulletWaka.changeParticleColor = true;
        bulletWaka.speed = 17;
        bulletWaka.damage = 3;
        MuzzleData muzzleWaka = new MuzzleData();
        muzzleWaka.rapidCount = 5;
        muzzleWaka.rapidInterval = 0.2f;
        muzzleWaka.restInterval = 1;
        muzzleWaka.bulletData = bulletWaka;
        //--------------
        humvieB.material = _main.MaterialManager.enemy1;
        // humvieB halves humvieA's displayCountLimit (3 against 6) but keeps the same hp 15 and
        // score 25.
        humvieB.displayCountLimit = 3;
        humvieB.animScale = 1;
        humvieB.speed = 10;
        humvieB.muzzleData = muzzleWaka;
        humvieB.hp = 15;
        humvieB.score = 25;
        humvieB.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        anomaloA.material = _main.MaterialManager.enemy1;
        anomaloA.animScale = 1.2f;
        anomaloA.speed = 10;
        anomaloA.hp = 4;
        anomaloA.score = 8;
        anomaloA.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        lionA.material = _main.MaterialManager.enemy1;
        lionA.animScale = 1;
        lionA.speed = 27;
        lionA.hp = 8;
        lionA.score = 25;
        lionA.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        lionT.material = _main.MaterialManager.enemy1;
        // lionT matches lionA in everything except speed, 33 against 27.
        lionT.animScale = 1;
        lionT.speed = 33;
        lionT.hp = 8;
        lionT.score = 25;
        lionT.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        bearA.material = _main.MaterialManager.enemy1;
        bearA.animScale = 1;
        bearA.speed = 18;
        bearA.hp = 8;
        bearA.score = 20;
        bearA.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        EnemyZigzagData zigzagBearB = new EnemyZigzagData();
        // bearB's zigzag swings between 45 and -45 with a 0.5 duration and interval. With
        // animScale 3 and score 30, bearB outscores bearA's 20 at the same hp of 8.
        zigzagBearB.angles = new float[] { 45, -45 };
        zigzagBearB.duration = 0.5f;
        zigzagBearB.interval = 0.5f;
        zigzagBearB.ease = Ease.Linear;
        bearB.material = _main.MaterialManager.enemy2;
        bearB.animScale = 3;
        bearB.speed = 25;
        bearB.hp = 8;
        bearB.score = 30;
        bearB.particle = _main.Particle.dataEnemyBreak3;
        bearB.zigzagData = zigzagBearB;

        //--------------
        bearD.material = _main.MaterialManager.enemy3;
        // bearD has the highest hp (16) and score (50) of the bears that are not bosses, and it
        // uses the speedRange and chaseSpeedRange pair.
        bearD.displayCountLimit = 2;
        bearD.chaseSpeed = 2f;
        bearD.chaseSpeedRange = 1;
        bearD.animScale = 1.2f;
        bearD.speed = 18;
        bearD.speedRange = 6;
        bearD.hp = 16;
        bearD.score = 50;
        bearD.particle = _main.Particle.dataEnemyBreak3;

        //--------------

        BulletData bulletApacheA = new BulletData();
        bulletApacheA.isFlush = true;
        bulletApacheA.rotateSpeed = 2000;
        bulletApacheA.prefab = _main.MuzzleManager.goEnemyBullet;
        bulletApacheA.material = _main.MaterialManager.orangeSuper;
        bulletApacheA.particle = _main.Particle.dataBigBulletBreak;
        bulletApacheA.trailParticle = _main.Particle.dataTrailBullet;
        bulletApacheA.trailPos.z = -1;
        bulletApacheA.changeParticleColor = true;
        bulletApacheA.speed = 90;
        bulletApacheA.damage = 2;
        bulletApacheA.limitDistance = 100;
        // These later lines set isFlush to false and trailParticle to null, so this bullet keeps
        // those values instead of the template ones above. It also has speed 90, damage 2 and
        // limitDistance 100.
        bulletApacheA.isFlush = false;
        bulletApacheA.trailParticle = null;
        // A single shot with both rapidInterval and restInterval at 0.1. apacheA and apacheB both
        // take this muzzle.
        MuzzleData muzzleApacheA = new MuzzleData();
        muzzleApacheA.rapidCount = 1;
        muzzleApacheA.rapidInterval = 0.1f;
        muzzleApacheA.restInterval = 0.1f;
        muzzleApacheA.bulletData = bulletApacheA;
        //--------------
        apacheA.material = _main.MaterialManager.enemy1;
        apacheA.animScale = 1;
        apacheA.speed = 18;
        apacheA.hp = 10;
        apacheA.score = 100;
        apacheA.muzzleData = muzzleApacheA;
        apacheA.particle = _main.Particle.dataEnemyBreak4;
        // zMargin is set only on the apache entries (40), tlackA, tlackB and trexA (20), and
        // manmothA (10).
        apacheA.zMargin = 40;
        //--------------
        apacheB.material = _main.MaterialManager.enemy3;
        apacheB.displayCountLimit = 2;
        apacheB.limitDistanceExteW = 20;
        apacheB.limitDistanceExteH = 20;
        apacheB.chaseSpeed = 0.5f;
        apacheB.animScale = 1;
        apacheB.speed = 18;
        apacheB.hp = 10;
        apacheB.score = 150;
        apacheB.muzzleData = muzzleApacheA;
        apacheB.particle = _main.Particle.dataEnemyBreak4;
        apacheB.zMargin = 40;
        //--------------
        manmothA.material = _main.MaterialManager.enemy1;
        manmothA.animScale = 1;
        // manmothA pairs a very low speed of 2.5 with hp 30. manmothB has the same speed but only
        // hp 4 and score 5, with a much larger animScale of 4.
        manmothA.speed = 2.5f;
        manmothA.hp = 30;
        manmothA.score = 50;
        manmothA.particle = _main.Particle.dataEnemyBreak4;
        manmothA.zMargin = 10;
        //--------------
        manmothB.material = _main.MaterialManager.enemy1;
        manmothB.animScale = 4;
        manmothB.speed = 2.5f;
        manmothB.hp = 4;
        manmothB.score = 5;
        manmothB.particle = _main.Particle.dataEnemyBreak1;
        //--------------
        tlackA.material = _main.MaterialManager.enemy1;
        tlackA.animScale = 1;
        tlackA.speed = 32;
        tlackA.hp = 30;
        tlackA.score = 100;
        tlackA.particle = _main.Particle.dataEnemyBreak4;
        tlackA.zMargin = 20;
        //--------------
        EnemyZigzagData zigzagTlackB = new EnemyZigzagData();
        // Only this zigzag and manmothE's set a delay. tlackB swings between 15 and -15 with a 0.8
        // duration and interval.
        zigzagTlackB.angles = new float[] { 15, -15 };
        zigzagTlackB.duration = 0.8f;
        zigzagTlackB.interval = 0.8f;
        zigzagTlackB.delay = 0.1f;
        zigzagTlackB.ease = Ease.InOutSine;

        tlackB.material = _main.MaterialManager.enemy2;
        tlackB.animScale = 1;
        tlackB.speed = 32;
        // tlackB has slightly less hp than tlackA (28 against 30) but scores 150 against 100.
        tlackB.hp = 28;
        tlackB.score = 150;
        tlackB.particle = _main.Particle.dataEnemyBreak4;
        tlackB.zMargin = 20;
        tlackB.zigzagData = zigzagTlackB;
        //--------------
        BulletData bulletTrooperA = new BulletData();
        bulletTrooperA.isFlush = true;
        bulletTrooperA.rotateSpeed = 2000;
        bulletTrooperA.prefab = _main.MuzzleManager.goEnemyBullet;
        bulletTrooperA.material = _main.MaterialManager.orangeSuper;
        bulletTrooperA.particle = _main.Particle.dataBigBulletBreak;
        bulletTrooperA.trailParticle = _main.Particle.dataTrailBullet;
        bulletTrooperA.trailPos.z = -1;
        bulletTrooperA.changeParticleColor = true;
        bulletTrooperA.speed = 17;
        bulletTrooperA.damage = 2;
        MuzzleData muzzleTrooperA = new MuzzleData();
        muzzleTrooperA.rapidCount = 1;
        muzzleTrooperA.rapidInterval = 0.1f;
        muzzleTrooperA.restInterval = 3;
        muzzleTrooperA.bulletData = bulletTrooperA;
        //--------------
        trooperA.material = _main.MaterialManager.enemy1;
        trooperA.animScale = 1;
        // trooperA moves at speed 3 with animScale 1, and trooperC at 15 with 1.2. The trooperB
        // and trooperD blocks below repeat this split with muzzleTrooperB.
        trooperA.speed = 3;
        trooperA.muzzleData = muzzleTrooperA;
        trooperA.hp = 1;
        trooperA.score = 3;
        trooperA.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        trooperC.material = _main.MaterialManager.enemy1;
        trooperC.animScale = 1.2f;
        trooperC.speed = 15;
        trooperC.muzzleData = muzzleTrooperA;
        trooperC.hp = 1;
        trooperC.score = 3;
        trooperC.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        BulletData bulletTrooperB = new BulletData();
        bulletTrooperB.isFlush = true;
        bulletTrooperB.rotateSpeed = 2000;
        bulletTrooperB.prefab = _main.MuzzleManager.goEnemyBullet;
        bulletTrooperB.material = _main.MaterialManager.orangeSuper;
        bulletTrooperB.particle = _main.Particle.dataBigBulletBreak;
        bulletTrooperB.trailParticle = _main.Particle.dataTrailBullet;
        bulletTrooperB.trailPos.z = -1;
        bulletTrooperB.changeParticleColor = true;
        bulletTrooperB.speed = 17;
        bulletTrooperB.damage = 2;
        // bulletTrooperB is identical to bulletTrooperA. Its muzzle instead fires a rapidCount of
        // 2 at rapidInterval 0.4, with the same restInterval 3.
        MuzzleData muzzleTrooperB = new MuzzleData();
        muzzleTrooperB.rapidCount = 2;
        muzzleTrooperB.rapidInterval = 0.4f;
        muzzleTrooperB.restInterval = 3;
        muzzleTrooperB.bulletData = bulletTrooperB;
        //--------------
        trooperB.material = _main.MaterialManager.enemy1;
        trooperB.animScale = 1;
        trooperB.speed = 3;
        trooperB.muzzleData = muzzleTrooperB;
        trooperB.hp = 1;
        trooperB.score = 3;
        trooperB.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        trooperD.material = _main.MaterialManager.enemy1;
        trooperD.animScale = 1.2f;
        trooperD.speed = 15;
        trooperD.muzzleData = muzzleTrooperB;
        trooperD.hp = 1;
        trooperD.score = 3;
        trooperD.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        BulletData bulletCanon = new BulletData();
        bulletCanon.isFlush = true;
        bulletCanon.rotateSpeed = 2000;
        bulletCanon.prefab = _main.MuzzleManager.goEnemyBullet;
        bulletCanon.material = _main.MaterialManager.orangeSuper;
        bulletCanon.particle = _main.Particle.dataBigBulletBreak;
        bulletCanon.trailParticle = _main.Particle.dataTrailBullet;
        bulletCanon.trailPos.z = -1;
        bulletCanon.changeParticleColor = true;
        bulletCanon.speed = 17;
        // bulletCanon is the only template-style bullet with both damage 3 and a limitDistance,
        // set to 40.
        bulletCanon.limitDistance = 40;
        bulletCanon.damage = 3;
        MuzzleData muzzleCanon = new MuzzleData();
        muzzleCanon.rapidCount = 2;
        muzzleCanon.rapidInterval = 0.3f;
        muzzleCanon.restInterval = 3;
        muzzleCanon.bulletData = bulletCanon;
        //--------------
        canonA.material = _main.MaterialManager.enemy1;
        // canonA has speed 0 and isStageOutDie set, and it extends only the W limit distance. It
        // is the only block here with no animScale.
        canonA.displayCountLimit = 3;
        canonA.isStageOutDie = true;
        canonA.limitDistanceExteW = 50;
        canonA.speed = 0;
        canonA.muzzleData = muzzleCanon;
        canonA.hp = 20;
        canonA.score = 40;
        canonA.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        BulletData bulletCanonB = new BulletData();
        // bulletCanonB does not use the template: it takes goEnemyBulletLong, sets isBreak false,
        // and assigns no rotate, flush or trail values. It has speed 120 and limitDistance 80, and
        // canonB fires it with rapidInterval and restInterval at 0.1.
        bulletCanonB.isBreak = false;
        bulletCanonB.prefab = _main.MuzzleManager.goEnemyBulletLong;
        bulletCanonB.material = _main.MaterialManager.orangeSuper;
        bulletCanonB.particle = _main.Particle.dataBigBulletBreak;
        bulletCanonB.speed = 120;
        bulletCanonB.damage = 3;
        bulletCanonB.limitDistance = 80;
        MuzzleData muzzleCanonB = new MuzzleData();
        muzzleCanonB.rapidCount = 1;
        muzzleCanonB.rapidInterval = 0.1f;
        muzzleCanonB.restInterval = 0.1f;
        muzzleCanonB.bulletData = bulletCanonB;
        //--------------
        canonB.material = _main.MaterialManager.enemy1;
        canonB.displayCountLimit = 2;
        canonB.isStageOutDie = true;
        canonB.limitDistanceExteW = 15;
        canonB.limitDistanceExteH = 20;
        canonB.speed = 0;
        canonB.muzzleData = muzzleCanonB;
        canonB.hp = 4;
        canonB.score = 10;
        canonB.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        EnemyJumpData jumpFlogD = new EnemyJumpData();
        // flogD's own jump settings, 0.30 duration and 0.10 interval, sit between those of flogA
        // and flogB. flogD adds speedRange 5 and the fastest non-boss chaseSpeed, 3.0.
        jumpFlogD.duration = 0.30f;
        jumpFlogD.interval = 0.10f;

        flogD.material = _main.MaterialManager.enemy3;
        flogD.displayCountLimit = 2;
        flogD.limitDistanceExteW = 100;
        flogD.limitDistanceExteH = 100;
        flogD.animScale = 0.9f;
        flogD.speed = 20;
        flogD.speedRange = 5;
        flogD.chaseSpeed = 3.0f;
        flogD.chaseSpeedRange = 1.0f;
        flogD.jumpData = jumpFlogD;
        flogD.hp = 8;
        flogD.score = 30;
        flogD.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        lionB.material = _main.MaterialManager.enemy3;
        // lionB is the chase form of the lion with the same hp 8. Its score is 30, and
        // limitDistanceExte is 100 on both axes.
        lionB.displayCountLimit = 3;
        lionB.limitDistanceExteW = 100;
        lionB.limitDistanceExteH = 100;
        lionB.chaseSpeed = 0.6f;
        lionB.animScale = 1;
        lionB.speed = 22;
        lionB.hp = 8;
        lionB.score = 30;
        lionB.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        manmothC.isBoss = true;
        manmothC.material = _main.MaterialManager.enemy3;
        manmothC.displayCountLimit = 5;
        manmothC.limitDistanceExteW = 300;
        manmothC.limitDistanceExteH = 300;
        manmothC.chaseSpeed = 2f;
        manmothC.animScale = 10;
        manmothC.speed = 18;
        manmothC.hp = 50;
        manmothC.score = 300;
        manmothC.particle = _main.Particle.dataEnemyBreak4;
        //--------------
        EnemyJumpData jumpSpiderA = new EnemyJumpData();
        // spiderA's jump lasts 0.8 with a 0.4 interval. It is the only boss besides anomaloB that
        // is given jumpData.
        jumpSpiderA.duration = 0.8f;
        jumpSpiderA.interval = 0.4f;

        spiderA.isBoss = true;
        spiderA.material = _main.MaterialManager.enemy3;
        spiderA.displayCountLimit = 5;
        spiderA.limitDistanceExteW = 300;
        spiderA.limitDistanceExteH = 300;
        spiderA.hp = 45;
        spiderA.score = 200;
        spiderA.chaseSpeed = 3f;
        spiderA.animScale = 1.5f;
        spiderA.speed = 26;
        spiderA.jumpData = jumpSpiderA;
        spiderA.particle = _main.Particle.dataEnemyBreak4;
        //--------------
        nemesisA.isBoss = true;
        nemesisA.material = _main.MaterialManager.enemy3;
        nemesisA.displayCountLimit = 5;
        nemesisA.limitDistanceExteW = 300;
        nemesisA.limitDistanceExteH = 300;
        nemesisA.hp = 45;
        // hpHard and scoreHard are set only on nemesisA, trexA and bearC. The hard hp doubles for
        // nemesisA (45 to 90) and bearC (35 to 70) but not for trexA (75 to 130). All three have a
        // scoreHard of 500.
        nemesisA.hpHard = 90;
        nemesisA.score = 200;
        nemesisA.scoreHard = 500;
        nemesisA.chaseSpeed = 1f;
        nemesisA.animScale = 0.8f;
        nemesisA.speed = 28;
        nemesisA.particle = _main.Particle.dataEnemyBreak4;
        //--------------
        trexA.isBoss = true;
        trexA.material = _main.MaterialManager.enemy3;
        trexA.displayCountLimit = 5;
        trexA.limitDistanceExteW = 300;
        trexA.limitDistanceExteH = 300;
        trexA.chaseSpeed = 0.8f;
        trexA.animScale = 0.8f;
        trexA.speed = 25;
        trexA.hp = 75;
        trexA.hpHard = 130;
        trexA.score = 300;
        trexA.scoreHard = 500;
        trexA.particle = _main.Particle.dataEnemyBreak4;
        trexA.zMargin = 20;
        //--------------
        BulletData bulletBearC = new BulletData();
        bulletBearC.isFlush = true;
        bulletBearC.rotateSpeed = 2000;
        bulletBearC.prefab = _main.MuzzleManager.goEnemyBullet;
        bulletBearC.material = _main.MaterialManager.orangeSuper;
        bulletBearC.particle = _main.Particle.dataBigBulletBreak;
        bulletBearC.trailParticle = _main.Particle.dataTrailBullet;
        bulletBearC.trailPos.z = -1;
        bulletBearC.changeParticleColor = true;
        bulletBearC.speed = 30;
        MuzzleData muzzleBearC = new MuzzleData();
        muzzleBearC.rapidCount = 3;
        muzzleBearC.rapidInterval = 0.1f;
        muzzleBearC.restInterval = 1;
        muzzleBearC.bulletData = bulletBearC;

        bearC.isBoss = true;
        bearC.material = _main.MaterialManager.enemy3;
        bearC.displayCountLimit = 5;
        bearC.limitDistanceExteW = 300;
        bearC.limitDistanceExteH = 300;
        bearC.chaseSpeed = 1.3f;
        bearC.animScale = 1.5f;
        bearC.speed = 23;
        bearC.hp = 35;
        bearC.hpHard = 70;
        bearC.score = 300;
        bearC.scoreHard = 500;
        bearC.particle = _main.Particle.dataEnemyBreak4;
        bearC.muzzleData = muzzleBearC;
        //--------------
        BulletSoundData bulletSoundSharkA = new BulletSoundData();
        // The hit sound is read through MainController.Instance directly, which is the same
        // singleton cached in _main. killOld is true here, while NessieA's sound sets it to false.
        bulletSoundSharkA.seData = MainController.Instance.SoundMaker.seHitRocket;
        bulletSoundSharkA.volume = 0.35f;
        bulletSoundSharkA.pitch = 0.9f;
        bulletSoundSharkA.timePitch = true;
        bulletSoundSharkA.timePitchRate = 0.2f;
        bulletSoundSharkA.killOld = true;
        EnemyMissileData missileDataSharkA = new EnemyMissileData();
        missileDataSharkA.rotateSpeed = 0.3f;
        // The shark rocket is the first bullet to use limitSecond (4), enemyMissileData with
        // rotateSpeed 0.3, and a hitSound. Its muzzle sets no rapidInterval, just one shot and
        // restInterval 3.
        BulletData bulletSharkA = new BulletData();
        bulletSharkA.limitSecond = 4;
        bulletSharkA.isFlush = true;
        bulletSharkA.rotateSpeed = 1000;
        bulletSharkA.prefab = _main.MuzzleManager.goEnemyBulletRocket;
        bulletSharkA.material = _main.MaterialManager.orangeSuper;
        bulletSharkA.particle = _main.Particle.dataRocketBreak;
        bulletSharkA.changeParticleColor = true;
        bulletSharkA.speed = 27;
        bulletSharkA.damage = 5;
        bulletSharkA.enemyMissileData = missileDataSharkA;
        bulletSharkA.hitSound = bulletSoundSharkA;
        MuzzleData muzzleSharkA = new MuzzleData();
        muzzleSharkA.rapidCount = 1;
        muzzleSharkA.restInterval = 3;
        muzzleSharkA.bulletData = bulletSharkA;

        sharkA.isBoss = true;
        sharkA.material = _main.MaterialManager.enemy3;
        sharkA.displayCountLimit = 5;
        sharkA.limitDistanceExteW = 300;
        sharkA.limitDistanceExteH = 300;
        sharkA.chaseSpeed = 0.6f;
        sharkA.animScale = 1f;
        sharkA.speed = 20;
        sharkA.hp = 70;
        sharkA.score = 500;
        sharkA.particle = _main.Particle.dataEnemyBreak4;
        sharkA.muzzleData = muzzleSharkA;
        //--------------
        BulletSoundData bulletSoundNessieA = new BulletSoundData();
        bulletSoundNessieA.seData = MainController.Instance.SoundMaker.seHitMine;
        bulletSoundNessieA.volume = 0.25f;
        bulletSoundNessieA.pitch = 1.4f;
        bulletSoundNessieA.timePitch = true;
        bulletSoundNessieA.timePitchRate = 0.2f;
        bulletSoundNessieA.killOld = false;
        EnemyMissileData missileDataNessieA = new EnemyMissileData();
        missileDataNessieA.rotateSpeed = 0.3f;
        BulletData bulletNessieA = new BulletData();
        bulletNessieA.limitSecond = 4;
        bulletNessieA.isFlush = true;
        // NessieA's bullet is the only one setting rotateDimention, here DimensionType.Y. It uses
        // the big mine prefab at speed 10 and damage 5, with the same missile rotateSpeed as the
        // shark.
        bulletNessieA.rotateDimention = DimensionType.Y;
        bulletNessieA.rotateSpeed = 1000;
        bulletNessieA.prefab = _main.MuzzleManager.goEnemyBulletMineBig;
        bulletNessieA.material = _main.MaterialManager.orangeSuper;
        bulletNessieA.particle = _main.Particle.dataEnemyBreak1;
        bulletNessieA.changeParticleColor = true;
        bulletNessieA.speed = 10;
        bulletNessieA.damage = 5;
        bulletNessieA.enemyMissileData = missileDataNessieA;
        bulletNessieA.hitSound = bulletSoundNessieA;
        MuzzleData muzzleNessieA = new MuzzleData();
        // This is the only muzzle in this method that sets angleW and angleWAddRandom. It fires
        // once every 1.5.
        muzzleNessieA.angleW = 0;
        muzzleNessieA.angleWAddRandom = 360;
        muzzleNessieA.rapidCount = 1;
        muzzleNessieA.restInterval = 1.5f;
        muzzleNessieA.bulletData = bulletNessieA;

        NessieA.isBoss = true;
        NessieA.material = _main.MaterialManager.enemy3;
        NessieA.displayCountLimit = 5;
        NessieA.limitDistanceExteW = 300;
        NessieA.limitDistanceExteH = 300;
        NessieA.chaseSpeed = 0.6f;
        NessieA.animScale = 1f;
        NessieA.speed = 25;
        NessieA.hp = 90;
        NessieA.score = 500;
        NessieA.particle = _main.Particle.dataEnemyBreak4;
        NessieA.muzzleData = muzzleNessieA;
        //--------------
        EnemyJumpData jumpAnomaloB = new EnemyJumpData();
        // jumpAnomaloB is the only jump data that sets intervalChaseSpeed (4). Its duration of 2
        // is the longest jump here.
        jumpAnomaloB.duration = 2f;
        jumpAnomaloB.interval = 0.5f;
        jumpAnomaloB.intervalChaseSpeed = 4f;

        anomaloB.isBoss = true;
        anomaloB.material = _main.MaterialManager.enemy3;
        anomaloB.displayCountLimit = 5;
        anomaloB.limitDistanceExteW = 400;
        anomaloB.limitDistanceExteH = 400;
        anomaloB.hp = 80;
        anomaloB.score = 500;
        anomaloB.animScale = 2.5f;
        anomaloB.speed = 28;
        // anomaloB has the lowest chaseSpeed of any entry (0.2) and the largest limitDistanceExte
        // (400).
        anomaloB.chaseSpeed = 0.2f;
        anomaloB.jumpData = jumpAnomaloB;
        anomaloB.particle = _main.Particle.dataEnemyBreak4;
        //--------------
        rhinoA.material = _main.MaterialManager.enemy1;
        rhinoA.animScale = 0.8f;
        rhinoA.speed = 25f;
        rhinoA.hp = 15;
        rhinoA.score = 40;
        rhinoA.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        rhinoB.material = _main.MaterialManager.enemy3;
        // rhinoB is the only enemy3 entry without a displayCountLimit. Otherwise it matches rhinoA
        // apart from speed 22 against 25 and score 50 against 40.
        rhinoB.chaseSpeed = 0.4f;
        rhinoB.animScale = 0.8f;
        rhinoB.speed = 22f;
        rhinoB.hp = 15;
        rhinoB.score = 50;
        rhinoB.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        kabutoA.material = _main.MaterialManager.enemy1;
        kabutoA.animScale = 3f;
        kabutoA.speed = 16f;
        // kabutoA is the only entry given a negative hp and the only one with no score assignment.
        kabutoA.hp = -1;
        kabutoA.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        BulletData bulletDroneA = new BulletData();
        bulletDroneA.isFlush = true;
        bulletDroneA.rotateSpeed = 2000;
        bulletDroneA.prefab = _main.MuzzleManager.goEnemyBullet;
        bulletDroneA.material = _main.MaterialManager.orangeSuper;
        bulletDroneA.particle = _main.Particle.dataBigBulletBreak;
        bulletDroneA.trailParticle = _main.Particle.dataTrailBullet;
        bulletDroneA.trailPos.z = -1;
        bulletDroneA.changeParticleColor = true;
        bulletDroneA.speed = 17;
        bulletDroneA.damage = 2;
        // bulletDroneA is the template bullet with damage 2 and limitSecond 4. Its muzzle is the
        // only one setting startInterval, equal to its restInterval of 1.3, and syncAngle.
        bulletDroneA.limitSecond = 4;
        MuzzleData muzzleDroneA = new MuzzleData();
        muzzleDroneA.rapidCount = 1;
        muzzleDroneA.restInterval = 1.3f;
        muzzleDroneA.startInterval = 1.3f;
        muzzleDroneA.bulletData = bulletDroneA;
        muzzleDroneA.syncAngle = true;
        //--------------
        droneA.displayCountLimit = 3;
        droneA.material = _main.MaterialManager.enemy1;
        droneA.animScale = 1;
        droneA.speed = 8;
        droneA.muzzleData = muzzleDroneA;
        droneA.hp = 6;
        droneA.score = 20;
        droneA.particle = _main.Particle.dataEnemyBreak2;
        //--------------
        droneB.displayCountLimit = 3;
        droneB.material = _main.MaterialManager.enemy1;
        droneB.animScale = 1.6f;
        droneB.speed = 15;
        droneB.muzzleData = muzzleDroneA;
        droneB.hp = 6;
        droneB.score = 20;
        droneB.particle = _main.Particle.dataEnemyBreak3;
        //--------------
        manmothD.material = _main.MaterialManager.enemy1;
        // manmothD has the same animScale of 10 as the boss manmothC but no isBoss or chase
        // settings. It has hp 30, score 100 and the enemy1 material.
        manmothD.displayCountLimit = 5;
        manmothD.animScale = 10;
        manmothD.speed = 22;
        manmothD.hp = 30;
        manmothD.score = 100;
        manmothD.particle = _main.Particle.dataEnemyBreak4;
        //--------------
        EnemyZigzagData zigzagManmothE = new EnemyZigzagData();
        zigzagManmothE.angles = new float[] { 45, -45 };
        zigzagManmothE.duration = 0.8f;
        zigzagManmothE.interval = 0.8f;
        zigzagManmothE.delay = 0.1f;
        zigzagManmothE.ease = Ease.Linear;

        // manmothE copies manmothD's speed, hp and animScale, adds a 45/-45 zigzag with a 0.1
        // delay, and raises the score to 130.
        manmothE.zigzagData = zigzagManmothE;
        manmothE.material = _main.MaterialManager.enemy2;
        manmothE.displayCountLimit = 5;
        manmothE.animScale = 10;
        manmothE.speed = 22;
        manmothE.hp = 30;
        manmothE.score = 130;
        manmothE.particle = _main.Particle.dataEnemyBreak4;
        //--------------
        manmothF.material = _main.MaterialManager.enemy1;
        // manmothF mirrors manmothB's hp 4, score 5 and particle but has animScale 30 and speed
        // 20. It is the last block, and the method ends after it.
        manmothF.animScale = 30;
        manmothF.speed = 20;
        manmothF.hp = 4;
        manmothF.score = 5;
        manmothF.particle = _main.Particle.dataEnemyBreak1;
    }
}
