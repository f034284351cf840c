/*
 * Holds inspector-assigned materials. ChooseMaterial maps an object type to one of them, and
 * GetFrontMaterial returns a cached copy of a material drawn in render queue 4000.
 */
using UnityEngine;
using System.Collections.Generic;

public class MaterialManager : MonoBehaviour {

    public Material white;
    public Material green;
    public Material blue;
    public Material pink;
    public Material orange;
    public Material orangeSuper;
    public Material red;
    public Material yelow;
    public Material sky;
    public Material emeral;
    public Material black;
    public Material gray;
    public Material navy;
    public Material gold;
    public Material silver;
    public Material purple;
    public Material enemy1;
    public Material enemy2;
    public Material enemy3;
    public Material enemy4;
    public Material coin;
    public Material coinBig;
    public Material item;
    public Material stasis;
    public Material rotary;
    public Material beam;
    public Material mosGreen;
    public Material city;
    public Material[] woods;
    public Material unBreak;


    /// <summary>
    /// Cache of front copies, matched by material name.
    /// </summary>
    protected List<Material> _flontMaterialList = new List<Material>();

    public Material GetFrontMaterial(Material sharedMaterial) {

        // Lookup is by name only, so two different shared materials with the same name get the
        // same copy.
        foreach(Material mat in  _flontMaterialList){
            if (mat.name == sharedMaterial.name) {
                return mat;
            }
        }
        Material newMat = Instantiate(sharedMaterial);
        newMat.name = sharedMaterial.name;

        // Queue 4000 is Unity's Overlay queue, drawn after opaque and transparent geometry, so
        // these copies render on top.
        newMat.renderQueue = 4000;

        _flontMaterialList.Add(newMat);
        return newMat;
    }

    public Material ChooseMaterial(ObjectType type, bool isWood = false) {
        // Types without a case below fall back to enemy1.
        Material targetMaterial = enemy1;

        switch (type) {
            case ObjectType.NORMAL:
                if (isWood) {
                    // Picks a random wood material; an empty woods array would make the index
                    // access throw.
                    targetMaterial = woods[UnityEngine.Random.Range(0, woods.Length)];
                }else{
                    targetMaterial = city;
                }
            break;

            case ObjectType.UNBREAK:
                targetMaterial = unBreak;
            break;

            case ObjectType.COIN:
                targetMaterial = coin;
            break;

            case ObjectType.COIN_BIG:
                targetMaterial = coinBig;
            break;

            case ObjectType.ITEM:
                targetMaterial = item;
            break;
        
        }

        return targetMaterial;
    }
}
