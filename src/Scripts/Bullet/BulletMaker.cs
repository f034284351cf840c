/*
 * Pools bullet instances, keeping live ones under the Alive child and dead ones under Dead.
 * CreateBullet reuses a dead bullet made from the same prefab before it instantiates a new one.
 * Init prewarms one instance per prefab known to the muzzle manager, then Reset sends every bullet
 * back to the pool. DieBullet, reached from each bullet's Die, undoes what StartBullet did, and
 * every bullet ever created stays in _allBulletList.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 全弾丸管理、作成
/// </summary>
public class BulletMaker : MonoBehaviour
{
    protected Transform _stage;
    protected Transform _pool;
    
    //弾丸リスト
    protected List<BulletController> _allBulletList = new List<BulletController>();

    //停止している弾丸。ポールする
    protected List<BulletController> _deadBulletList = new List<BulletController>();
    
    //敵の生きている弾丸
    protected List<BulletController> _liveEnemyBulletList = new List<BulletController>();
    /// <summary>
    /// Enemy bullets currently in flight; player bullets are never added.
    /// </summary>
    public List<BulletController> LiveEnemyBullets { get { return _liveEnemyBulletList; } }

    public void Init()
    {
        _stage = transform.Find("Alive");
        _pool = transform.Find("Dead");

        foreach (GameObject b in MainController.Instance.MuzzleManager.AllPrefabList)
        {
            BulletData data = new BulletData();
            data.prefab = b;
            // initCreate skips the play check so prewarming works before play starts; the
            // BulletData here holds only the prefab.
            CreateBullet(null, data, Vector3.zero, Vector3.zero, null, null, true);
        }

        Reset();

    }

    /// <summary>
    /// 生きている弾丸を停止
    /// </summary>
    public void Reset()
    {
        // The lists are cleared first because each bullet's Reset calls back into DieBullet, which
        // adds it to the dead list again, so every bullet ends up there exactly once.
        _deadBulletList.Clear();
        _liveEnemyBulletList.Clear();

        foreach(BulletController b in _allBulletList)
        {
            b.Reset();
        }
    }
    
    /// <summary>
    /// 弾丸作成
    /// </summary>
    public void CreateBullet(MuzzleController muzzle, BulletData bulletData, Vector3 pos, Vector3 angle, EnemyController ownerEnemy, Transform rotateTarget, bool initCreate = false)
    {
        //ポーズ中に生成したら、生きている弾丸のリストに入らないので中止する
        if(initCreate == false)
        {
            if (MainController.Instance.IsPlay == false) return;
        }

        //リサイクルルートのならば使いまわし
        BulletController bc = null;
        foreach(BulletController b in _deadBulletList)
        {
            // Takes the first dead bullet with a matching prefab; StartRun then replaces its old
            // BulletData.
            if (b.BulletData.prefab == bulletData.prefab)
            {
                bc = b;
                break;
            }
        }
        if(bc != null)
        {
            _deadBulletList.Remove(bc);
            StartBullet(muzzle, bulletData, pos, angle, bc, ownerEnemy, rotateTarget);
            return;
        }

        //new instantiate。undestroyオブジェクトに含む
        GameObject obj = GameObject.Instantiate(bulletData.prefab);
        BulletController comp = obj.GetComponent<BulletController>();
        // Parented to the maker before Init; StartBullet then moves it under the Alive stage.
        obj.transform.parent = transform;
        comp.Init();

        //プールする場合は、使いまわし（破棄しない）
        StartBullet(muzzle, bulletData, pos, angle, comp, ownerEnemy, rotateTarget);

        // Added after starting, so new and reused bullets alike are reached by Reset.
        _allBulletList.Add(comp);
    }

    protected void StartBullet(MuzzleController muzzle, BulletData bulletData, Vector3 pos, Vector3 angle, BulletController bullet, EnemyController ownerEnemy, Transform rotateTarget)
    {
        bullet.gameObject.SetActive(true);
        bullet.transform.parent = _stage;
        bullet.StartRun(this, muzzle, pos, angle, bulletData, ownerEnemy, rotateTarget);

        if (bulletData.playerBullet == false) _liveEnemyBulletList.Add(bullet);

        // Registered with UpdateManager here and removed again in DieBullet.
        UpdateManager.AddUpdatable(bullet);
    }

    /// <summary>
    /// 弾も凍結させる
    /// </summary>
    public void DieBullet(BulletController bullet)
    {
        bullet.gameObject.SetActive(false);
        bullet.transform.parent = _pool;
        _liveEnemyBulletList.Remove(bullet);
        _deadBulletList.Add(bullet);

        UpdateManager.RemoveUpdatable(bullet);
    }
}
