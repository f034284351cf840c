/*
 * Creates counters that run an action after a set number of calls.
 */
using UnityEngine;
using System;

public class MultiCallBackManager : MonoBehaviour
{
    public MultiCallBackData CreateMultiCallBack(int count, Action complete)
    {
        MultiCallBackData ret = new MultiCallBackData();
        ret.complete = complete;
        ret.maxCount = count;
        ret.count = 0;
        return ret;
    }

    /// <summary>
    /// Null data is ignored. The action fires only when count equals maxCount exactly, so later
    /// calls do not fire it again and a maxCount of zero never fires.
    /// </summary>
    public void CountCallBack(MultiCallBackData targetData)
    {
        if (targetData == null) {
            return;
        }

        targetData.count++;

        if (targetData.count == targetData.maxCount) {
            targetData.complete();
            targetData = null;
        }
    }
}
