/*
 * These tests check the core invokers and two gameplay components. The invokers run a configured
 * callback once or again and again, or on enable, disable or an elapsed wait. The other two are a
 * key-driven mover and a wallet that shows its balance and declines costs it cannot cover. Each
 * test builds components through Make or Add with field names and values, and advances frames with
 * Engine.Step or Steps. It then checks a counter, a position or a displayed text.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CoreTests : TestHelper
{
    [Fact]
    public void InvokerRunsOnceUnlessRecursive()
    {
        int runs = 0;
        var once = Make<HH_Invoker>("methods", On(() => runs++));
        once.InvokeMethods();
        once.InvokeMethods();
        Assert.Equal(1, runs);

        // The runs counter is shared, so the first invoker's single run leaves 1, and two calls on
        // the recursive one raise it to 3.
        var always = Make<HH_Invoker>("methods", On(() => runs++), "isRecursive", true);
        always.InvokeMethods();
        always.InvokeMethods();
        Assert.Equal(3, runs);
    }

    [Fact]
    public void EnableAndDisableInvokersFollowSetActive()
    {
        int enables = 0;
        int disables = 0;
        GameObject door = new GameObject("Door");
        // The object starts inactive so both invokers are attached before the first enable. The
        // sequence on, off, on then yields 2 enables and 1 disable.
        door.SetActive(false);
        Add<HH_InvokerOnEnable>(door, "methods", On(() => enables++), "isRecursive", true);
        Add<HH_InvokerOnDisable>(door, "methods", On(() => disables++), "isRecursive", true);

        door.SetActive(true);
        door.SetActive(false);
        door.SetActive(true);

        Assert.Equal(2, enables);
        Assert.Equal(1, disables);
    }

    [Fact]
    public void InvokerOnTimeRunsOnceItsWaitHasPassed()
    {
        int runs = 0;
        Make<HH_InvokerOnTime>("methods", On(() => runs++), "waitTime", 1f);

        // Three quarter-second steps reach 0.75, short of the 1-second wait. The fourth step
        // reaches 1.0 and fires, and eight more steps add nothing because the invoker is not
        // recursive.
        Steps(3, 0.25f);
        Assert.Equal(0, runs);
        Engine.Step(0.25f);
        Assert.Equal(1, runs);
        Steps(8, 0.25f);
        Assert.Equal(1, runs);
    }

    [Fact]
    public void HeldKeyMovesTheObject()
    {
        GameObject box = new GameObject("Box");
        Make<EM_ObjMoverOnInput>("objToMove", box.transform,
            "keyInfos", new[] { new { keyCodes = new[] { KeyCode.W }, moveSpeed = new Vector3(0f, 0f, 2f) } });

        // With no key held the box stays at the origin. Holding W for 2 × 0.5 s at a z speed of 2
        // then moves it 2 units.
        Engine.Step(0.5f);
        Near(Vector3.zero, box.transform.position);
        Input.SetKey(KeyCode.W, true);
        Steps(2, 0.5f);
        Near(new Vector3(0f, 0f, 2f), box.transform.position);
    }

    [Fact]
    public void EconomyShowsBalanceAndDeclinesCostAboveIt()
    {
        int declined = 0;
        Text display = new GameObject("Balance").AddComponent<Text>();
        var wallet = Make<HH_EconomyManager>("balanceDisplay", display, "defaultBalance", 5f,
            "transactionInfo", new object[]
            {
                new { transactionName = "Door", amountToAdd = -8f, methodsOnDeclined = On(() => declined++) },
                new { transactionName = "Key", amountToAdd = -5f }
            });
        Assert.Equal("5", display.text);

        // A cost of 8 exceeds the balance of 5, so the declined callback runs and the shown
        // balance stays "5".
        wallet.AddBalance("Door");
        Assert.Equal(1, declined);
        Assert.Equal("5", display.text);

        // A cost of exactly 5 is accepted and leaves "0", so only a cost above the balance is
        // declined.
        wallet.AddBalance("Key");
        Assert.Equal("0", display.text);
    }
}
