using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// Plays the host's part for one small scene: a player walks forward on W, an invoker picks up a
// coin when the player comes close, and a wallet shows its balance on a Text.
public static class Program
{
    public static void Main()
    {
        // The wallet is built inactive so that its fields are set before Awake, as a scene loads.
        GameObject wallet = new GameObject("Wallet");
        wallet.SetActive(false);
        Text balanceText = wallet.AddComponent<Text>();
        HH_EconomyManager economy = wallet.AddComponent<HH_EconomyManager>();
        UnityEvent onDeclined = new UnityEvent();
        onDeclined.AddListener(() => Console.WriteLine("Door declined: not enough money"));
        Engine.Set(economy, "balanceDisplay", balanceText);
        Engine.Set(economy, "defaultBalance", 10f);
        Engine.Set(economy, "transactionInfo", new object[]
        {
            new { transactionName = "Coin", amountToAdd = 5f },
            new { transactionName = "Door", amountToAdd = -20f, methodsOnDeclined = onDeclined }
        });
        wallet.SetActive(true);
        Console.WriteLine("Balance shown: " + balanceText.text);

        GameObject player = new GameObject("Player");
        EM_ObjMoverOnInput mover = player.AddComponent<EM_ObjMoverOnInput>();
        Engine.Set(mover, "objToMove", player.transform);
        Engine.Set(mover, "keyInfos", new[] { new { keyCodes = new[] { KeyCode.W }, moveSpeed = new Vector3(0f, 0f, 2f) } });

        GameObject coin = new GameObject("Coin");
        coin.transform.position = new Vector3(0f, 0f, 1f);
        HH_InvokerByDistance pickup = coin.AddComponent<HH_InvokerByDistance>();
        UnityEvent onPickup = new UnityEvent();
        onPickup.AddListener(() =>
        {
            economy.AddBalance("Coin");
            coin.SetActive(false);
            Console.WriteLine("Coin picked up");
        });
        Engine.Set(pickup, "obj2", player.transform);
        Engine.Set(pickup, "distanceToInvoke", 0.25f);
        Engine.Set(pickup, "methods", onPickup);

        Input.SetKey(KeyCode.W, true);
        for (int frame = 1; frame <= 5; frame++)
        {
            Engine.Step(0.1f);
            Console.WriteLine("Frame " + frame + ": player at " + player.transform.position + ", balance shown " + balanceText.text);
        }
        Input.SetKey(KeyCode.W, false);
        Engine.Step(0.1f);
        Console.WriteLine("W released: player stays at " + player.transform.position);

        economy.AddBalance("Door");
        Console.WriteLine("Balance shown: " + balanceText.text);
    }
}
