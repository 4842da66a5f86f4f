/*
 * Keeps one balance in PlayerPrefs under "Balance", shows it in a UI Text, and applies named
 * transactions that add or spend fixed amounts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using static UnityEngine.PlayerPrefs;

public class HH_EconomyManager : MonoBehaviour
{
    [SerializeField] private Text balanceDisplay;    // display balance to player
    [SerializeField] private float defaultBalance;     // balance initialized to when new save is being set

    [System.Serializable]
    public struct TransactionInfo
    {
        public string transactionName;
        public float amountToAdd;
        public UnityEvent methodsOnTransaction;
        public UnityEvent methodsOnDeclined;
    }
    public TransactionInfo[] transactionInfo;
    
    private void Awake()
    {
        // Seeds the default only for a fresh save, so an existing stored balance survives scene
        // loads.
        if (!HasKey("Balance"))
            SetFloat("Balance", defaultBalance);

        RefreshBalanceDisplay();
    }

    public void SetBalance(float newBalance)
    {
        SetFloat("Balance", newBalance);
        RefreshBalanceDisplay();
    }

    public void RefreshBalanceDisplay()
    { // refresh balance display

        balanceDisplay.text = GetFloat("Balance").ToString();
    }

    public void AddBalance(string transactionName)
    {
        // Every entry with a matching name is applied, so duplicate names apply more than once.
        for (int i = 0; i < transactionInfo.Length; i++)
        {
            if (transactionInfo[i].transactionName == transactionName)
            {
                if (transactionInfo[i].amountToAdd < 0)
                {
                    // A cost larger than the balance is declined: balance 50 with amount -80 fires
                    // methodsOnDeclined, while balance 100 drops to 20 and fires
                    // methodsOnTransaction.
                    if (GetFloat("Balance") < -transactionInfo[i].amountToAdd)
                        transactionInfo[i].methodsOnDeclined.Invoke();
                    else
                    {
                        SetFloat("Balance", GetFloat("Balance") + transactionInfo[i].amountToAdd);
                        transactionInfo[i].methodsOnTransaction.Invoke(); 
                    }
                }
                else
                {
                    // Zero or positive amounts are added without firing either event.
                    SetFloat("Balance", GetFloat("Balance") + transactionInfo[i].amountToAdd);
                }

                RefreshBalanceDisplay();
            }
        }
    }
}
