/*
 * Holds one cluster's grid counts, building size, spacing and type.
 */
using UnityEngine;

public class CityGroup
{
    public BuilType builType;
    public int countW;
    public int countH;

    public Vector3 size;
    public float distance;
}
