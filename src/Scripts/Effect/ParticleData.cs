/*
 * Plain data record pairing a particle prefab with a list of ParticleController instances and an
 * integer head index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ParticleData {

    public GameObject prefab; 
    public int listHead;
    public List<ParticleController> list = new List<ParticleController>();
}
