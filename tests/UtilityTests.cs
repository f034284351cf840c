/*
 * Tests UpdateManager and TimeManager on their own, without the game scene. Make clears the engine
 * and re-initialises UpdateManager before it adds the component under test, so no objects or
 * updatables carry over from other tests. Parallel test runs are disabled for the assembly,
 * because the engine and managers are static state shared by every test.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UtilityTests
{
    class Counter : IUpdatable
    {
        public int count;
        /// <summary>
        /// counts the MyUpdate calls, so the test can tell how many frames updated it.
        /// </summary>
        public override void MyUpdate() { count++; }
    }

    static T Make<T>() where T : Component
    {
        Engine.Clear();
        UpdateManager.Init();
        return new GameObject("test").AddComponent<T>();
    }

    [Fact]
    public void UpdateManagerCallsEachAddedUpdatableOnceAFrameAndDropsOneRemovedBeforeTheNext()
    {
        Counter kept = Make<Counter>();
        Counter dropped = new GameObject("dropped").AddComponent<Counter>();

        UpdateManager.AddUpdatable(kept);
        UpdateManager.AddUpdatable(dropped);
        // removing before the first frame means the dropped counter is never updated, and its
        // state is back to NONE.
        UpdateManager.RemoveUpdatable(dropped);
        Engine.Step(3);

        Assert.Equal(3, kept.count);
        Assert.Equal(0, dropped.count);
        Assert.Equal(UpdatebleState.NONE, dropped.State);

        UpdateManager.RemoveUpdatable(kept);
        // after removal, two more frames leave the count at 3.
        Engine.Step(2);
        Assert.Equal(3, kept.count);
    }

    [Fact]
    public void TimeManagerEasesTowardItsTargetWithinItsLimits()
    {
        TimeManager time = Make<TimeManager>();
        time.Init();

        time.TimeScale = 1f;
        Engine.Step();
        // the time scale eases toward its target: after one frame it is only partly there, and
        // after 60 frames it is within 0.01.
        Assert.InRange(time.TimeScale, 0.01f, 0.5f);
        Engine.Step(60);
        Assert.InRange(time.TimeScale, 0.99f, 1f);

        time.TimeScale = 50f;
        Engine.Step(120);
        // targets are clamped, so 50 ends at 10 and -3 ends at 0.
        Assert.InRange(time.TimeScale, 9.9f, 10f);

        time.TimeScale = -3f;
        Engine.Step(120);
        Assert.InRange(time.TimeScale, 0f, 0.01f);

        time.ForceTimeScale = 0.5f;
        // ForceTimeScale takes effect at once, without easing.
        Assert.Equal(0.5f, time.TimeScale);

        time.SlowStop();
        // SlowStop sets 0.03 at once, and the scale stays there over the following frames.
        Assert.Equal(0.03f, time.TimeScale);
        Engine.Step(60);
        Assert.InRange(time.TimeScale, 0.029f, 0.03f);
    }
}
