/*
 * Spawns and recycles random clusters of buildings near the player. CreateCity picks a center and
 * footprint, CreateGroup fills the shared _cityGroup with one cluster's grid, size and type, and
 * CreateBuilding places each cell, skipping some at random and any that would crowd a live
 * building. Buildings move between _liveBuils and _deadBuils through StartBuil and DieBuil, while
 * _allBuils holds every instance created; pooled ones of the same type are reused before a prefab
 * is instantiated.
 */
using UnityEngine;
using System.Collections.Generic;

public class CityMaker : MonoBehaviour
{
    protected const float RECT_MIN = 20f;
    protected const float RECT_MAX = 60f;
    protected const int GROUP_COUNT_MIN = 2;
    protected const int GROUP_COUNT_MAX = 15;
    protected const int COUNT_MIN = 1;
    protected const int COUNT_MAX = 4;
    protected const float DISTANCE = 0.5f;
    protected const float GLOWTH_DURATION = 0.6f;
    protected const float GLOWTH_DELAY_MIN = 0f;
    protected const float GLOWTH_DELAY_MAX = 1f;
    protected const float WOOD_SIZE_MIN = 3f;
    protected const float WOOD_SIZE_MAX = 5f;

    public GameObject prefabBuil;
    public GameObject prefabWood;

    protected CityPositionManager _posManager;
    protected Transform _stage;
    protected Transform _pool;

    protected Vector3 SIZE_MIN = new Vector3(2, 2, 2);
    protected Vector3 SIZE_MAX = new Vector3(4, 4, 4);

    protected BreakObjInitSetting _initSetting = new BreakObjInitSetting();
    protected CityGroup _cityGroup = new CityGroup();
    protected Rect _cityRect = new Rect();
    protected List<BuildingController> _allBuils = new List<BuildingController>();
    protected List<BuildingController> _liveBuils = new List<BuildingController>();
    protected List<BuildingController> _deadBuils = new List<BuildingController>();


    /// <summary>
    /// Needs child objects named Alive and Dead; the first city is built and then reset, so its
    /// buildings end up inactive in the pool ready for reuse.
    /// </summary>
    public void Init()
    {
        _posManager = this.GetComponent<CityPositionManager>();
        _posManager.Init();
        _stage = this.transform.Find("Alive");
        _pool = this.transform.Find("Dead");
        this.CreateCity();
        this.Reset();
    }

    private void Update()
    {
        // Spawning only runs once the game has begun, outside training, from level 3 on.
        if (MainController.Instance.IsBegin == false || MainController.Instance.IsTraining || MainController.Instance.CurLevel < 3) {
            return;
        }

        // Tops up with a whole new city whenever fewer than 10 buildings are live.
        if (_liveBuils.Count < 10) {
            this.CreateCity();
        }
    }

    public void Reset()
    {
        // Cleared first because each building's Reset calls back into DieBuil, which re-adds it to
        // _deadBuils; afterwards every created building is pooled exactly once.
        _liveBuils.Clear();
        _deadBuils.Clear();

        foreach (BuildingController target in _allBuils) {
            target.Reset();
        }
    }

    protected void CreateCity()
    {
        Vector3 cityCenter = _posManager.GetPosition();
        Vector3 cityRect = new Vector3(Random.Range(RECT_MIN, RECT_MAX), 0, Random.Range(RECT_MIN, RECT_MAX));

        // Integer Random.Range excludes its upper bound, hence the +1: 2 to 15 groups.
        int groupCount = Random.Range(GROUP_COUNT_MIN, GROUP_COUNT_MAX + 1);
        for (int i = 0; i < groupCount; i++)
        {
            CreateGroup();

            Vector3 pos = cityCenter;
            pos.x += Random.Range(-cityRect.x / 2, cityRect.x / 2);
            pos.z += Random.Range(-cityRect.z / 2, cityRect.z / 2);

            for (int iW = 0; iW < _cityGroup.countW; iW++)
            {
                for (int iH = 0; iH < _cityGroup.countH; iH++)
                {
                    CreateBuilding(pos, iW, iH);
                }
            }
        }
    }

    /// <summary>
    /// Rolls 0 to 9: 0 to 2 gives a wood cube 3 to 5 units per side, 3 doubles the box, 4 scales x
    /// and z by four and y by three, and 5 to 9 keep the plain 2 to 4 unit box.
    /// </summary>
    protected void CreateGroup() {
        _cityGroup.countW = Random.Range(COUNT_MIN, COUNT_MAX + 1);
        _cityGroup.countH = Random.Range(COUNT_MIN, COUNT_MAX + 1);
        _cityGroup.distance = DISTANCE;

        float x = Random.Range(SIZE_MIN.x, SIZE_MAX.x);
        float y = Random.Range(SIZE_MIN.y, SIZE_MAX.y);
        float z = Random.Range(SIZE_MIN.z, SIZE_MAX.z);
        _cityGroup.size = new Vector3(x, y, z);
        _cityGroup.builType = BuilType.NOMAL;

        int rnd = Random.Range(0, 10);

        if (rnd <= 2) {
            _cityGroup.builType = BuilType.WOOD;
            _cityGroup.size = Vector3.one * Random.Range(WOOD_SIZE_MIN, WOOD_SIZE_MAX);
        }
        else if (rnd <= 3) {
            _cityGroup.size *= 2;
        }
        else if (rnd <= 4) {
            _cityGroup.size.x *= 4;
            _cityGroup.size.z *= 4;
            _cityGroup.size.y *= 3;
        }
    }

    protected void CreateBuilding(Vector3 pos, int iW, int iH)
    {
        // About one cell in three is left empty.
        if (Random.Range(0, 3) == 0) {
            return;
        }

        // Centers the grid on pos: with countW = 3, size.x = 2 and distance 0.5 the span is 5, so
        // cells land at -2.5, 0 and 2.5.
        pos.x += iW * _cityGroup.size.x + iW * _cityGroup.distance - ((_cityGroup.countW - 1) * _cityGroup.size.x + (_cityGroup.countW - 1) * _cityGroup.distance) / 2;
        pos.z += iH * _cityGroup.size.z + iH * _cityGroup.distance - ((_cityGroup.countH - 1) * _cityGroup.size.z + (_cityGroup.countH - 1) * _cityGroup.distance) / 2;

        _initSetting = _posManager.GetInitSetting(_initSetting, pos);

        // Footprint in the x–z plane; the Rect's y axis carries world z.
        _cityRect.xMin = pos.x - _cityGroup.size.x / 2;
        _cityRect.xMax = pos.x + _cityGroup.size.x / 2;
        _cityRect.yMin = pos.z - _cityGroup.size.z / 2;
        _cityRect.yMax = pos.z + _cityGroup.size.z / 2;

        if (this.IsLap()) {
            return;
        }

        float growthDelay = Random.Range(GLOWTH_DELAY_MIN, GLOWTH_DELAY_MAX);
        BuildingController pooled = null;

        // Takes the first pooled building of the same type, since wood and normal buildings come
        // from different prefabs.
        foreach (BuildingController target in _deadBuils)
        {
            if(target.BuilType == _cityGroup.builType){
                pooled = target;
                break;
            }
        }

        if (pooled != null) {
            this.StartBuil(pooled, growthDelay);
            _deadBuils.Remove(pooled);
        }else {
            GameObject prefab = prefabBuil;
            if (_cityGroup.builType == BuilType.WOOD) {
                prefab = prefabWood;
            }

            GameObject goBuil = Instantiate(prefab);
            BuildingController conBuil = goBuil.GetComponent<BuildingController>();
            conBuil.SetParams(this);
            _allBuils.Add(conBuil);
            this.StartBuil(conBuil, growthDelay);
        }
    }

    /// <summary>
    /// True when the candidate footprint comes within DISTANCE of any live building on both axes,
    /// so neighbours keep at least a 0.5 unit gap.
    /// </summary>
    protected bool IsLap()
    {
        foreach (BuildingController target in _liveBuils)
        {
            if (_cityRect.xMin < target.RectData.xMax + DISTANCE
                && _cityRect.xMax > target.RectData.xMin - DISTANCE
                && _cityRect.yMin < target.RectData.yMax + DISTANCE
                && _cityRect.yMax > target.RectData.yMin - DISTANCE
            ){
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Activates and starts the building, then records it as live and registers it for per-frame
    /// updates.
    /// </summary>
    protected void StartBuil(BuildingController buil, float delay)
    {
        buil.gameObject.SetActive(true);
        buil.StartRun(_cityGroup.builType, _cityGroup.size, _cityRect, GLOWTH_DURATION, delay, _initSetting);
        buil.transform.parent = _stage;
        _liveBuils.Add(buil);
        UpdateManager.AddUpdatable(buil);
    }

    /// <summary>
    /// Called from BuildingController.Die; reverses StartBuil and returns the building to the pool.
    /// </summary>
    public void DieBuil(BuildingController deadBuil)
    {
        deadBuil.gameObject.SetActive(false);
        deadBuil.transform.parent = _pool;
        _liveBuils.Remove(deadBuil);
        _deadBuils.Add(deadBuil);
        UpdateManager.RemoveUpdatable(deadBuil);
    }
}
