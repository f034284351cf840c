/*
 * Places a rotating item model 4.6 units above its parent at 0.55 scale, swaps its materials for
 * front variants and turns it each frame.
 */
using UnityEngine;

public class ItemGachaDispModelController : MonoBehaviour
{
    protected EnemyRotationAttachment _rotateAttach;


    public void Init()
    {
        Vector3 pos = Vector3.zero;
        pos.y = 4.6f;
        transform.localPosition = pos;
        transform.localScale = Vector3.one * 0.55f;

        _rotateAttach = GetComponentInChildren<EnemyRotationAttachment>();
        _rotateAttach.OrgTimeScale = 0.3f;

        Renderer[] renders = GetComponentsInChildren<Renderer>();
        foreach (Renderer render in renders)
        {
            render.sharedMaterial = MainController.Instance.MaterialManager.GetFrontMaterial(render.sharedMaterial);
        }
    }

    private void Update()
    {
        // Runs each frame; Init must have run first or _rotateAttach is null here.
        _rotateAttach.OrgUpdate(1f);
    }
}
