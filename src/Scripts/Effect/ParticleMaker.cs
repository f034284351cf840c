/*
 * Keeps a fixed pool of particle effects for each kind of effect, created in advance, and hands
 * them out in turn. Init fills each ParticleData with controllers cloned from its prefab and
 * parented under this object. It also records every filled ParticleData in one list so Reset can
 * hide them all. Play and PlayLocal take the controller at the data's listHead, reparent it, start
 * it and advance the head, wrapping to zero, so no object is created during play. Init must run
 * before any Play call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ParticleMaker : MonoBehaviour
{
    public GameObject goEnemyBreak1;
    public GameObject goEnemyBreak2;
    public GameObject goEnemyBreak3;
    public GameObject goEnemyBreak4;
    public GameObject goBulletBreak;
    public GameObject goBigBulletBreak;
    public GameObject goRocketBreak;
    public GameObject goRocketBreakSmall;
    public GameObject goTrailBullet;
    public GameObject goTrailStasis;
    public GameObject goTrailRocket;
    public GameObject goBlastRocket;

    public ParticleData dataEnemyBreak1 = new ParticleData();
    public ParticleData dataEnemyBreak2 = new ParticleData();
    public ParticleData dataEnemyBreak3 = new ParticleData();
    public ParticleData dataEnemyBreak4 = new ParticleData();
    public ParticleData dataBulletBreak = new ParticleData();
    public ParticleData dataBigBulletBreak = new ParticleData();
    public ParticleData dataRocketBreak = new ParticleData();
    public ParticleData dataRocketBreakSmall = new ParticleData();
    public ParticleData dataTrailBullet = new ParticleData();
    public ParticleData dataTrailStasis = new ParticleData();
    public ParticleData dataTrailRocket = new ParticleData();
    public ParticleData dataBlastRocket = new ParticleData();

    /// <summary>
    /// Every ParticleData filled by CreateParticles, used only to reach all pooled controllers when
    /// hiding them.
    /// </summary>
    protected List<ParticleData> _allDataList = new List<ParticleData>();

    public void Init()
    {
        // Cleared first so calling Init again does not list the same data twice, though each call
        // still creates fresh copies of every prefab.
        _allDataList.Clear();

        CreateParticles(dataEnemyBreak1, goEnemyBreak1, 8);
        CreateParticles(dataEnemyBreak2, goEnemyBreak2, 6);
        CreateParticles(dataEnemyBreak3, goEnemyBreak3, 4);
        CreateParticles(dataEnemyBreak4, goEnemyBreak4, 2);
        CreateParticles(dataBulletBreak, goBulletBreak, 6);
        CreateParticles(dataBigBulletBreak, goBigBulletBreak, 6);
        CreateParticles(dataRocketBreak, goRocketBreak, 6);
        CreateParticles(dataRocketBreakSmall, goRocketBreakSmall, 2);
        CreateParticles(dataTrailBullet, goTrailBullet, 40);
        CreateParticles(dataTrailStasis, goTrailStasis, 6);
        CreateParticles(dataTrailRocket, goTrailRocket, 6);
        CreateParticles(dataBlastRocket, goBlastRocket, 4);
    }

    /// <summary>
    /// Replaces the data's controller list with count new instances; earlier entries are dropped
    /// from the list, not destroyed. Each prefab must carry a ParticleController, or con is null
    /// and the Init call throws.
    /// </summary>
    protected void CreateParticles(ParticleData data, GameObject prefab, int count)
    {
        data.prefab = prefab;
        data.list.Clear();

        for (int i = 0; i < count; i++)
        {
            GameObject go = GameObject.Instantiate(prefab);
            go.transform.parent = this.transform;

            ParticleController con = go.GetComponent<ParticleController>();
            con.Init(this);

            data.list.Add(con);
        }

        _allDataList.Add(data);
    }

    public void Reset()
    {
        HideParticles();
    }

    protected void HideParticles()
    {
        foreach (ParticleData data in _allDataList)
        {
            foreach (ParticleController con in data.list)
            {
                con.Hide();
            }
        }
    }

    /// <summary>
    /// Like Play, but parents the effect under the given transform so it follows that object; it
    /// stays there until a later Play picks the same instance and moves it back under the maker.
    /// </summary>
    public ParticleController PlayLocal(ParticleData data, Vector3 pos, Material material, bool special, Transform parent)
    {
        // Read before PlayOne advances listHead, so the returned controller is the one just
        // started.
        ParticleController con = data.list[data.listHead];
        con.transform.parent = parent;

        PlayOne(data, pos, material, special);

        return con;
    }

    public ParticleController Play(ParticleData data, Vector3 pos, Material material, bool special = false, float baseTime = 0f)
    {
        ParticleController con = data.list[data.listHead];
        con.transform.parent = this.transform;

        PlayOne(data, pos, material, special, baseTime);

        return con;
    }

    protected void PlayOne(ParticleData data, Vector3 pos, Material material, bool special, float baseTime = 0f)
    {
        data.list[data.listHead].Play(pos, material, special, baseTime);

        // Steps through the pool in a ring: with a pool of 6 the head runs 0 to 5, and the seventh
        // request gets index 0 again even if that instance is still playing.
        data.listHead++;

        if (data.listHead == data.list.Count)
        {
            data.listHead = 0;
        }
    }
}
