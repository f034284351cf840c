/*
 * Counter state for one action that waits for several completions.
 */
using System;

public class MultiCallBackData
{
    public Action complete;
    public int maxCount;
    public int count;
}
