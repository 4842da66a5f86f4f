/*
 * These tests check each invoker variant by counting callback runs or recording their order in a
 * string. The variants are frame-delayed, awake, per-frame, timed, counted, distance, position,
 * rotation, boolean, sequenced, switched, random and saved-value invokers. Time-based cases
 * advance the engine in fixed steps, so each expected count follows from the number of steps times
 * their length. Several tests build two invokers that share one counter or order string, so a
 * single assertion compares their behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InvokerTests : TestHelper
{
    [Fact]
    public void WaitingInvokerRunsOneFrameLater()
    {
        int runs = 0;
        // Waiting for a frame defers the call: nothing runs on the call itself, and the callback
        // runs on the next step.
        var invoker = Make<HH_Invoker>("methods", On(() => runs++), "isWaitingForAFrame", true);
        invoker.InvokeMethods();
        Assert.Equal(0, runs);
        Engine.Step(0.1f);
        Assert.Equal(1, runs);
    }

    [Fact]
    public void AwakeInvokerRunsAndLogsSavedValues()
    {
        int runs = 0;
        // The value is saved before the invoker is built, so its awake log reads 2. No scene value
        // is set here, and it is logged as 0.
        PlayerPrefs.SetInt("LangFlag", 2);
        string log = Output(() => Make<HH_InvokerOnAwake>("methods", On(() => runs++)));
        Assert.Equal(1, runs);
        Assert.Contains("LangFlag is: 2", log);
        Assert.Contains("Saved scene is: 0", log);
    }

    [Fact]
    public void UpdateAndLateUpdateInvokersRunEveryFrame()
    {
        int updates = 0;
        int lateUpdates = 0;
        Make<HH_InvokerOnUpdate>("methodsOnUpdate", On(() => updates++));
        Make<HH_InvokerOnLateUpdate>("methods", On(() => lateUpdates++));
        // Three steps give three calls to each, so both invokers fire once per frame.
        Steps(3, 0.1f);
        Assert.Equal(3, updates);
        Assert.Equal(3, lateUpdates);
    }

    [Fact]
    public void TimedInvokerRepeatsOnlyAsRecursiveIterator()
    {
        int iterations = 0;
        int once = 0;
        // Six 0.25 s steps cover 1.5 s. The recursive iterator fires at 0.5, 1.0 and 1.5, giving
        // 3, while the plain iterator fires only once.
        Make<HH_InvokerOnTime>("methods", On(() => iterations++), "waitTime", 0.5f, "isIterator", true, "isRecursive", true);
        Make<HH_InvokerOnTime>("methods", On(() => once++), "waitTime", 0.5f, "isIterator", true);
        Steps(6, 0.25f);
        Assert.Equal(3, iterations);
        Assert.Equal(1, once);
    }

    [Fact]
    public void TimerWithoutBaseIsRearmedByEnable()
    {
        int runs = 0;
        var timer = Make<HH_InvokerOnTimeWithNoInherit>("methods", On(() => runs++), "waitTime", 0.5f);
        // Four steps cover 1.0 s yet give a single run, so the timer does not restart by itself.
        Steps(4, 0.25f);
        Assert.Equal(1, runs);
        // Turning the object off and on rearms the timer, and another second of steps gives the
        // second run.
        timer.gameObject.SetActive(false);
        timer.gameObject.SetActive(true);
        Steps(4, 0.25f);
        Assert.Equal(2, runs);
    }

    [Fact]
    public void FixedTimeInvokerCountsUnscaledTime()
    {
        int runs = 0;
        // With time scale 0, four steps pass with no call. At scale 0.5 the call comes on the
        // fourth step, once 4 × 0.25 = 1.0 s of step time matches the 1-second wait rather than
        // the 0.5 s of scaled time.
        Time.timeScale = 0f;
        Make<RR_InvokerOnFixedTime>("methods", On(() => runs++), "waitTime", 1f);
        Steps(4, 0.25f);
        Assert.Equal(0, runs);
        Time.timeScale = 0.5f;
        Steps(3, 0.25f);
        Assert.Equal(0, runs);
        Engine.Step(0.25f);
        Assert.Equal(1, runs);
    }

    [Fact]
    public void CountInvokerRunsAtItsCountAndStartsAgain()
    {
        int runs = 0;
        var counter = Make<HH_InvokerByNumCount>("methods", On(() => runs++), "countToInvoke", 2, "isRecursive", true);
        // One count of 1 stays below the target of 2. The second count of 1 reaches it and the
        // callback runs.
        counter.AddCount(1);
        Engine.Step(0.1f);
        Assert.Equal(0, runs);
        counter.AddCount(1);
        Steps(2, 0.1f);
        Assert.Equal(1, runs);
        // Adding 2 at once fires again, so the count starts over after each run.
        counter.AddCount(2);
        Engine.Step(0.1f);
        Assert.Equal(2, runs);
    }

    [Fact]
    public void CountGroupsRunInTurnAndStopUnlessRepeating()
    {
        string order = "";
        // Both counters share these groups and receive the same counts. On 2, group a fires in
        // each, giving "aa". On 1, group b fires in each, giving "bb". On the next 2 only the
        // repeating one starts over with a, giving "aabba".
        object groups = new[]
        {
            new { countForInvoking = 2, methods = On(() => order += "a") },
            new { countForInvoking = 1, methods = On(() => order += "b") }
        };
        var once = Make<RR_ArrInvokerByNumCount>("invokeInfo", groups, "isToInvokeOnEnable", true);
        var repeating = Make<RR_ArrInvokerByNumCount>("invokeInfo", groups, "isRepeatative", true);
        repeating.StartInvoke();
        foreach (int count in new[] { 2, 1, 2 })
        {
            once.AddCount(count);
            repeating.AddCount(count);
            Engine.Step(0.1f);
        }
        Assert.Equal("aabba", order);
    }

    [Fact]
    public void DistanceInvokerComparesLessAndMore()
    {
        int runs = 0;
        Transform far = new GameObject("Far").transform;
        far.position = new Vector3(0f, 0f, 2f);
        // The target sits 2 units away. The total of 110 = 10 + 100 shows that at exactly 2 the
        // default comparison against 2 does not fire while More does. The default comparison
        // against 3 fires.
        Make<HH_InvokerByDistance>("obj2", far, "distanceToInvoke", 2f, "methods", On(() => runs += 1));
        Make<HH_InvokerByDistance>("obj2", far, "distanceToInvoke", 2f, "methods", On(() => runs += 10), "invokeCondition", HH_InvokerByDistance.InvokeCondition.More);
        Make<HH_InvokerByDistance>("obj2", far, "distanceToInvoke", 3f, "methods", On(() => runs += 100));
        Engine.Step(0.1f);
        Assert.Equal(110, runs);
    }

    [Fact]
    public void PositionCheckRunsEveryFrameBelowTheLine()
    {
        int runs = 0;
        Transform ball = new GameObject("Ball").transform;
        ball.position = new Vector3(0f, -1f, 0f);
        // The ball is below the line for two frames and runs each frame. Once it is moved to y = 0
        // the check fails, so the count stays 2.
        Make<HH_InvokerByPositionCheck>("obj", ball, "methods", On(() => runs++), "isToCheckYPos", true, "isYLessThanTheCompared", true);
        Steps(2, 0.1f);
        ball.position = Vector3.zero;
        Engine.Step(0.1f);
        Assert.Equal(2, runs);
    }

    [Fact]
    public void RotationInvokerReadsLocalOrWorldRotation()
    {
        int local = 0;
        int world = 0;
        GameObject child = new GameObject("Child");
        child.transform.SetParent(new GameObject("Parent").transform);
        // Only the parent is turned, so the child's local rotation stays at zero and never exceeds
        // the benchmark. Its world rotation exceeds it, and over two frames that invoker runs just
        // once.
        child.transform.parent.rotation = Quaternion.Euler(60f, 0f, 0f);
        object benchmark = new Vector3(0.3f, 0f, 0f);
        Make<HH_InvokerOnRotValue>("obj", child, "isLocalRotation", true, "isToCheckRotX", true, "isXExceedToInvoke", true, "benchmark", benchmark, "methods", On(() => local++));
        Make<HH_InvokerOnRotValue>("obj", child, "isToCheckRotX", true, "isXExceedToInvoke", true, "benchmark", benchmark, "methods", On(() => world++));
        Steps(2, 0.1f);
        Assert.Equal(0, local);
        Assert.Equal(1, world);
    }

    [Fact]
    public void BoolInvokerRunsByIndexAndWhenAllAgree()
    {
        string order = "";
        var invoker = Make<HH_InvokerByBool>(
            "Conditions", new[] { new { isTrue = false }, new { isTrue = false } },
            "methodsIfTrue", new[] { On(() => order += "T0"), On(() => order += "T1") },
            "methodsIfFalse", new[] { On(() => order += "F0"), On(() => order += "F1") });
        // Condition 0 is true, so InvokeIfTrue(0) adds T0 and InvokeIfTrue(1) adds nothing.
        // InvokeIfFalse(1) adds F1, and the all-true check adds nothing while condition 1 is
        // false.
        invoker.ChangeConditionToTrue(0);
        invoker.InvokeIfTrue(0);
        invoker.InvokeIfTrue(1);
        invoker.InvokeIfFalse(1);
        invoker.InvokeIfAllBoolSame(true);
        invoker.ChangeCondition(1, true);
        // Once both conditions are true, the all-true check runs every index's true methods in
        // order, adding T0T1.
        invoker.InvokeIfAllBoolSame(true);
        Assert.Equal("T0F1T0T1", order);
    }

    [Fact]
    public void ConditionInvokerNeedsAllConditionsInOneFrame()
    {
        int runs = 0;
        var invoker = Make<HH_InvokerOnCondition>(
            "Conditions", new[] { new { isTrue = false }, new { isTrue = false } },
            "conditionsToInvoke", new[] { true, true }, "methods", On(() => runs++), "isToResetOnEveryFrame", true);
        invoker.ChangeConditionToTrue(0);
        Engine.Step(0.1f);
        invoker.ChangeConditionToTrue(1);
        Engine.Step(0.1f);
        Assert.Equal(0, runs);
        invoker.ChangeConditionToTrue(0);
        invoker.ChangeConditionToTrue(1);
        Engine.Step(0.1f);
        Assert.Equal(1, runs);
    }

    [Fact]
    public void FrameSequencerRunsEntriesInTurnAndWraps()
    {
        string order = "";
        var sequencer = Make<HH_InvokeSequencer>("invokeInfo", new[]
        {
            new { nFramesToWait = 0, methods = On(() => order += "a") },
            new { nFramesToWait = 2, methods = On(() => order += "b") }
        });
        // Entry a waits no frames and runs at the start. Entry b runs after its two frames, and
        // the sequence then wraps back to a, giving "aba" after four steps.
        sequencer.StartInvoke();
        Steps(2, 0.1f);
        Assert.Equal("a", order);
        Steps(2, 0.1f);
        Assert.Equal("aba", order);
    }

    [Fact]
    public void TimeSequencersStopAfterTheLastOrLoop()
    {
        string order = "";
        object entries = new[]
        {
            new { timeToWait = 0.5f, methods = On(() => order += "a") },
            new { timeToWait = 0.5f, methods = On(() => order += "b") }
        };
        Make<HH_InvokeSequencerByTime>("invokeInfo", entries, "isToInvokeOnEnable", true);
        // Each entry waits 0.5 s: a runs at 0.5 and b at 1.0. Five further steps add nothing,
        // because the sequence stops after its last entry.
        Steps(5, 0.25f);
        Assert.Equal("ab", order);
        Steps(5, 0.25f);
        Assert.Equal("ab", order);

        order = "";
        // With isIterator the sequence starts over after b, so 2 s of steps gives a second a.
        Make<HH_InvokeSequencerByTime>("invokeInfo", entries, "isToInvokeOnEnable", true, "isIterator", true);
        Steps(8, 0.25f);
        Assert.Equal("aba", order);
    }

    [Fact]
    public void LoopingSequencerRunsEachAfterItsWait()
    {
        string order = "";
        Make<TG_Dec_InvokeSequencer_i>("isToInvokeOnEnable", true, "invokeInfo", new[]
        {
            new { fTimeToWait = 0f, methods = On(() => order += "a") },
            new { fTimeToWait = 0.5f, methods = On(() => order += "b") }
        });
        // Entry a has no wait and runs in the first steps. Entry b follows 0.5 s later, and the
        // loop returns to a, giving "aba".
        Steps(2, 0.25f);
        Assert.Equal("a", order);
        Steps(2, 0.25f);
        Assert.Equal("aba", order);
    }

    [Fact]
    public void SwitcherRunsTheNextGroupEachCall()
    {
        string order = "";
        var switcher = Make<RQ_InvokeSwitcher>("invokeInfos", new[] { new { methods = On(() => order += "a") }, new { methods = On(() => order += "b") } });
        // Each call runs the next group and wraps after the last, so three calls give a, b, a.
        switcher.InvokeNextMethods();
        switcher.InvokeNextMethods();
        switcher.InvokeNextMethods();
        Assert.Equal("aba", order);
    }

    [Fact]
    public void MethodContainerRunsOnceUntilReenabledOrEachCall()
    {
        string order = "";
        var container = Make<HH_MethodContainer>("arrMethods", new[] { On(() => order += "a"), On(() => order += "b") });
        var recursive = Make<HH_MethodContainer>("arrMethods", new[] { On(() => order += "r") }, "isRecursive", true);
        // The second call on the plain container adds nothing. Disabling and enabling rearms it,
        // while the recursive one runs on every call, giving "abrrab".
        container.InvokeAllMethods();
        container.InvokeAllMethods();
        recursive.InvokeAllMethods();
        recursive.InvokeAllMethods();
        container.enabled = false;
        container.enabled = true;
        container.InvokeAllMethods();
        Assert.Equal("abrrab", order);
    }

    [Fact]
    public void RandomInvokerRunsOneEventEachCall()
    {
        int first = 0;
        int second = 0;
        // A fixed seed makes the picks repeatable. Every call runs exactly one of the two events,
        // and over 20 calls each is picked at least once.
        Random.InitState(3);
        var invoker = Make<EM_InvokerRandomMethods>("methods", new[] { On(() => first++), On(() => second++) }, "isRecursive", true);
        for (int i = 0; i < 20; i++)
        {
            invoker.InvokeRandomMethods();
        }
        Assert.Equal(20, first + second);
        Assert.True(0 < first && 0 < second);
    }

    [Fact]
    public void ActivationInvokerRunsOnlyWhileTheObjectIsActive()
    {
        int runs = 0;
        GameObject lamp = new GameObject("Lamp");
        lamp.SetActive(false);
        var invoker = Make<EM_InvokerOnWhetherActivated>("obj", lamp, "methods", On(() => runs++), "isRecursive", true);
        // The lamp is inactive, so this call is skipped. After activation the next call runs,
        // leaving 1.
        invoker.InvokeIfActivated();
        lamp.SetActive(true);
        invoker.InvokeIfActivated();
        Assert.Equal(1, runs);
    }

    [Fact]
    public void RandomWaitInvokerRunsAfterItsWaitAndRepeatsWhenRecursive()
    {
        int once = 0;
        int repeated = 0;
        Make<LV_InvokerWithRandomWait>("minWaitTime", 0.5f, "maxWaitTime", 1f, "methods", On(() => once++));
        Make<LV_InvokerWithRandomWait>("minWaitTime", 0.5f, "maxWaitTime", 0.5f, "methods", On(() => repeated++), "isInvokeRecursive", true);
        // After 0.25 s neither wait has passed. After 2 s the single-shot one has run once. The
        // recursive one, with a fixed 0.5 s wait, has run at 0.5, 1.0, 1.5 and 2.0, giving 4.
        Engine.Step(0.25f);
        Assert.Equal(0, once);
        Steps(7, 0.25f);
        Assert.Equal(1, once);
        Assert.Equal(4, repeated);
    }

    [Fact]
    public void TranslatorInvokerRunsTheGivenNumberOfTimes()
    {
        int runs = 0;
        var invoker = Make<Translator_InvokerWithRandomWait>("minWaitTime", 0.5f, "maxWaitTime", 1f, "howManyTimesToInvoke", 3, "methods", On(() => runs++));
        invoker.StartRandomInvoking();
        Engine.Step(0.25f);
        Assert.Equal(0, runs);
        // Even at the 1 s maximum wait, 5.25 s of steps covers all three runs, and the count stops
        // at the configured 3.
        Steps(20, 0.25f);
        Assert.Equal(3, runs);
    }

    [Fact]
    public void SliderInvokerComparesWithTheTarget()
    {
        string order = "";
        GameObject go = new GameObject("Volume");
        // The object is kept inactive until the invoker is added, so the slider and its value 0.5
        // exist when the invoker is enabled.
        go.SetActive(false);
        go.AddComponent<Slider>().value = 0.5f;
        var invoker = Add<LV_InvokerOnSlideValue>(go, "methods", On(() => order += "more"), "methodsOnLessValue", On(() => order += "less"));
        go.SetActive(true);
        // A slider value of 0.5 against 0.3 runs the more-value methods. An equal 0.5 runs the
        // less-value methods, so equality falls on the less side.
        invoker.CompareValues(0.3f);
        invoker.CompareValues(0.5f);
        Assert.Equal("moreless", order);
    }

    [Fact]
    public void SavedStringInvokerRunsOnAMatchingValue()
    {
        int runs = 0;
        PlayerPrefs.SetString("door", "open");
        var invoker = Make<RR_InvokerOnPlayerPrefsStringValue>("methods", On(() => runs++), "isRecursive", true);
        // The argument holds a key and an expected value split by a semicolon. The saved value is
        // "open", so "shut" does not match and "open" does. The parameterless call adds no run.
        invoker.InvokerOnStringValue("door;shut");
        invoker.InvokerOnStringValue("door;open");
        invoker.InvokerOnStringValue();
        Assert.Equal(1, runs);
    }
}
