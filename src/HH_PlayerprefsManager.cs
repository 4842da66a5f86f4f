/*
 * Gives inspector-defined PlayerPrefs integer keys a default on Awake and runs a key's UnityEvent
 * when its stored value is 1 or 0. It can also run every event when no stored value differs from
 * 1. Single values are written by key name, through a fixed string key, or from a "key;value"
 * string.
 */
using UnityEngine;
using UnityEngine.Events;

public class HH_PlayerprefsManager : MonoBehaviour
{
    [SerializeField]
    playerprefsItemsInt[] intItmes;

    [SerializeField]
    string playerprefsString;

    private void Awake()
    {
        for(int i = 0; i < intItmes.Length; i++)
        {
            if (false == PlayerPrefs.HasKey(intItmes[i].key))
            {
                PlayerPrefs.SetInt(intItmes[i].key, intItmes[i].defaultValue);
            }
            else
            {
                // curValue is copied only for keys already stored, so a key seeded above keeps its
                // serialized curValue.
                intItmes[i].curValue = PlayerPrefs.GetInt(intItmes[i].key);
            }
        }
    }

    public void ChangeBoolValueZero(string keyName)
    {
        PlayerPrefs.SetInt(keyName, 0);
    }

    public void ChangeBoolValueOne(string keyName)
    {
        PlayerPrefs.SetInt(keyName, 1);
    }

    public void InvokeIfValueOne(string keyName)
    {
        for (int i = 0; i < intItmes.Length; i++)
        {
            // Only the item whose key is keyName has its event invoked, when its value is 1.
            if ((keyName == intItmes[i].key)
                && (PlayerPrefs.HasKey(intItmes[i].key))
                && (1 == PlayerPrefs.GetInt(intItmes[i].key)))
            {
                intItmes[i].methods.Invoke();
            }
        }
    }

    public void InvokeIfValueZero(string keyName)
    {
        for (int i = 0; i < intItmes.Length; i++)
        {
            // Every entry whose key equals keyName is checked, so duplicate keys each fire their
            // own event.
            if ((keyName == intItmes[i].key)
                && (PlayerPrefs.HasKey(intItmes[i].key))
                && (0 == PlayerPrefs.GetInt(intItmes[i].key)))
            {
                intItmes[i].methods.Invoke();
            }
        }
    }

    public void ChangeStringValue(string newValue)
    {
        PlayerPrefs.SetString(playerprefsString, newValue);
    }

    public void InvokeIfAllValueOne()
    {
        // A key not yet stored is skipped instead of counted, and any stored value other than 1,
        // such as 2, blocks the whole set; with an empty list nothing blocks and nothing is
        // invoked.
        bool isZeroExist = false;
        for (int i = 0; i < intItmes.Length; i++)
        {
            if ((PlayerPrefs.HasKey(intItmes[i].key))
                && (1 != PlayerPrefs.GetInt(intItmes[i].key)))
            {
                isZeroExist = true;
            }
        }
        if (false == isZeroExist)
        {
            for (int i = 0; i < intItmes.Length; i++)
            {
                intItmes[i].methods.Invoke();
            }
        }
    }

    /// <summary>
    /// Splits on ';' and uses the first part as key and the second as value, so "lang;en" stores
    /// "en" under "lang" and anything after a second ';' is dropped; a string without ';' has no
    /// second part and throws IndexOutOfRangeException.
    /// </summary>
    public void SetStringWithKeyAndValue(string parameter = "key;value")
    {
        char[] parameterSplitter = { ';' };
        string[] temp = parameter.Split(parameterSplitter);
        PlayerPrefs.SetString(temp[0], temp[1]);
    }

    [System.Serializable]
    struct playerprefsItemsInt
    {
        public string key;
        public int defaultValue;
        public int curValue;
        public UnityEvent methods;
    }
}
