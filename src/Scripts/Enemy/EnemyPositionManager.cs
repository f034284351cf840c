/*
 * Computes spawn direction, position, facing angle and movement limits for enemies around the
 * player. EnemyMaker calls ChooseDirectionType, GetBasePosition and GetAngle once per group, then
 * CreateInitSetting once per member. CreateInitSetting either rerolls a free position or scatters
 * the member inside a fixed rectangle, then picks or reuses the angle and finishes with
 * FixInitSetting. Offsets are relative to MainController's PlayerPos, with y kept at 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyPositionManager : BreakObjPositionManager
{
    protected MainController _main;
    /// <summary>
    /// Scratch list that each ChooseDirectionType call clears and refills.
    /// </summary>
    protected List<DirectionType> _directionTypeList = new List<DirectionType>();

    public void Init()
    {
        _main = MainController.Instance;
    }

    /// <summary>
    /// Mutates and returns the setting passed in; the caller keeps using the same object.
    /// </summary>
    public BreakObjInitSetting CreateInitSetting(BreakObjInitSetting setting, EnemyGroupData group, DirectionType type, Vector3 basePos, float baseAngle, float enemyMargin)
    {
        // A width or height of -1 means no fixed rectangle. The member then rerolls its own side,
        // overwriting type, which also changes the angle and limits below. Its base point is
        // pushed 0 to 20 units further out.
        if ((group.rectWidth == -1) || (group.rectHeight == -1))
        {
            type = ChooseDirectionType(group.posType, group.isDown, group.onlyDown);
            setting.initPos = GetDepthPosition(type, GetBasePosition(type, group.widthScopeMin, group.widthScopeMax));
        }
        else
        {
            // For example, with UP, base (0,0,40), rectW 6 and rectH 30, x falls in [-3,3] and z
            // in [40,70].
            setting.initPos = GetFixPosition(type, basePos, group.rectWidth, group.rectHeight);
        }

        // When addAngleGroupCommon is set, every member reuses the group angle; otherwise each
        // member rolls its own angle.
        if (!group.addAngleGroupCommon)
        {
            setting.angleY = GetAngle(type, group.addAngle, group.addAngleAddRandom, group.addAngleRandomRefrect);
        }
        else
        {
            setting.angleY = baseAngle;
        }

        FixInitSetting(setting, type, enemyMargin);

        return setting;
    }

    /// <summary>
    /// FREE offers up, right and left, plus down if isDown. WIDTH offers right and left. HEIGHT
    /// offers down alone when onlyDown, otherwise up plus down if isDown. One of these is picked
    /// uniformly.
    /// </summary>
    public DirectionType ChooseDirectionType(EnemyPosType posType, bool isDown, bool onlyDown)
    {
        _directionTypeList.Clear();

        switch (posType)
        {
            case EnemyPosType.FREE:
                _directionTypeList.Add(DirectionType.UP);
                _directionTypeList.Add(DirectionType.RIGHT);
                _directionTypeList.Add(DirectionType.LEFT);
                if(isDown) { _directionTypeList.Add(DirectionType.DOWN); }
                break;

            case EnemyPosType.WIDTH:
                _directionTypeList.Add(DirectionType.RIGHT);
                _directionTypeList.Add(DirectionType.LEFT);
                break;

            case EnemyPosType.HEIGHT:
                if(onlyDown){ _directionTypeList.Add(DirectionType.DOWN); }
                else{        
                    if(isDown) { _directionTypeList.Add(DirectionType.DOWN); }
                    _directionTypeList.Add(DirectionType.UP);
                }
                break;
        }

        // The integer Random.Range excludes its max, so indices 0 to Count-1 are equally likely.
        return _directionTypeList[Random.Range(0, _directionTypeList.Count)];
    }

    /// <summary>
    /// Returns a point 40 units from the player on the chosen side, with a random offset along the
    /// other axis.
    /// </summary>
    public Vector3 GetBasePosition(DirectionType type, float widthScopeMin, float widthScopeMax)
    {
        float centerX = _main.PlayerPos.x;
        float centerZ = _main.PlayerPos.z;

        float offsetX = Random.Range(-40f, 40f);
        float offsetZ = Random.Range(80f, -10f);

        // -100 means no scope, matching the default in the training data builder. When a scope is
        // given, one value is used for both axes; with scope 75,75 a RIGHT spawn always lands at
        // player z + 75.
        if ((widthScopeMin != -100) && (widthScopeMax != -100))
        {
            offsetX = Random.Range(widthScopeMin, widthScopeMax);
            offsetZ = offsetX;
        }

        // For a player at the origin, UP with offsetX 12 gives (12,0,40).
        switch (type)
        {
            case DirectionType.UP: centerX += offsetX; centerZ += 40f; break;
            case DirectionType.DOWN: centerX += offsetX; centerZ += -40f; break;
            case DirectionType.RIGHT: centerX += 40f; centerZ += offsetZ; break;
            case DirectionType.LEFT: centerX += -40f; centerZ += offsetZ; break;
        }

        return new Vector3(centerX, 0f, centerZ);
    }

    /// <summary>
    /// Starts from addAngle, optionally rolls it up to addAngleAddRandom higher and may negate it,
    /// then turns it to face in from the side. For example, addAngle 10 becomes 280 for RIGHT and
    /// 80 for LEFT.
    /// </summary>
    public float GetAngle(DirectionType type, float addAngle, float addAngleAddRandom, bool addAngleRandomRefrect)
    {
        float angle = addAngle;

        if (addAngleAddRandom > 0) { angle = Random.Range(angle, angle + addAngleAddRandom); }

        // The integer Random.Range(0,2) yields 0 or 1, so the sign flips half the time.
        if((addAngleRandomRefrect)&&(Random.Range(0,2) == 0)){ angle *= -1; }

        switch (type)
        {
            case DirectionType.UP: angle += 180f; break;
            case DirectionType.DOWN: break;
            case DirectionType.RIGHT: angle += 270f; break;
            case DirectionType.LEFT: angle = 90f - angle; break;
        }

        return angle;
    }

    /// <summary>
    /// Pushes the point outward from the player by 0 to 20 units along the side's axis.
    /// </summary>
    protected Vector3 GetDepthPosition(DirectionType type, Vector3 basePos)
    {
        Vector3 fixPos = basePos;
        float offset = Random.Range(0f, 20f);

        switch (type)
        {
            case DirectionType.UP: fixPos.z += offset; break;
            case DirectionType.DOWN: fixPos.z += -offset; break;
            case DirectionType.RIGHT: fixPos.x += offset; break;
            case DirectionType.LEFT: fixPos.x += -offset; break;
        }

        return fixPos;
    }

    /// <summary>
    /// The rectangle is centred across the side with width rectW, and it extends outward from the
    /// base point by up to rectH.
    /// </summary>
    protected Vector3 GetFixPosition(DirectionType type, Vector3 basePos, float rectW, float rectH)
    {
        float x = basePos.x;
        float z = basePos.z;
        float offsetW = Random.Range(0f, rectW);
        float offsetH = Random.Range(0f, rectH);

        switch (type)
        {
            case DirectionType.UP: x += -rectW / 2f + offsetW; z += offsetH; break;
            case DirectionType.DOWN: x += -rectW / 2f + offsetW; z += -offsetH; break;
            case DirectionType.RIGHT: x += offsetH; z += -rectW / 2f + offsetW; break;
            case DirectionType.LEFT: x += -offsetH; z += -rectW / 2f + offsetW; break;
        }

        return new Vector3(x, 0f, z);
    }

    /// <summary>
    /// Resets all four limits to their defaults, then pushes the start point outward by
    /// enemyMargin. The limit on the spawn side is placed 10 units beyond the start point, relative
    /// to the player, and the opposite limit is extended. For example, UP with player z 0, start z
    /// 50 and margin 5 gives start z 55, limitUp 65 and limitDown -45.
    /// </summary>
    protected void FixInitSetting(BreakObjInitSetting setting, DirectionType type, float enemyMargin)
    {
        setting.limitUp = 80f;
        setting.limitDown = -40f;
        setting.limitRight = 40f;
        setting.limitLeft = -40f;

        switch (type)
        {
            case DirectionType.UP:
                setting.initPos.z += enemyMargin;
                setting.limitUp = setting.initPos.z - _main.PlayerPos.z + 10f;
                setting.limitDown -= enemyMargin;
                break;

            case DirectionType.DOWN:
                setting.initPos.z -= enemyMargin;
                // DOWN sets limitUp to 40 plus the margin, not the default 80.
                setting.limitUp = 40f + enemyMargin;
                setting.limitDown = setting.initPos.z - _main.PlayerPos.z - 10f;
                break;

            case DirectionType.RIGHT:
                setting.initPos.x += enemyMargin;
                setting.limitRight = setting.initPos.x - _main.PlayerPos.x + 10f;
                setting.limitLeft -= enemyMargin;
                break;

            case DirectionType.LEFT:
                setting.initPos.x -= enemyMargin;
                setting.limitRight += enemyMargin;
                setting.limitLeft = setting.initPos.x - _main.PlayerPos.x - 10f;
                break;
        }
    }
}
