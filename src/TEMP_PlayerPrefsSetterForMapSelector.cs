/*
 * Writes first-run defaults for save slots and chapter flags when enabled. The check is whether
 * the isFirstTime key exists, not its value, so these defaults are written only once.
 */
using UnityEngine;

public class TEMP_PlayerPrefsSetterForMapSelector : MonoBehaviour
{
    private void OnEnable()
    {
        if(!PlayerPrefs.HasKey("isFirstTime"))
        {
            PlayerPrefs.SetInt("isFirstTime", 1);
            PlayerPrefs.SetString("DoSaveSlot", "EM_2_Candle");
            PlayerPrefs.SetString("PwSaveSlot", "0_SEU_Main");
            PlayerPrefs.SetString("DoPwSaveSlot", "EMSEU_1_DoPhoenix");
            PlayerPrefs.SetInt("isChapterOneCompleted", 0);
            PlayerPrefs.SetInt("isChapterTwoCompleted", 0);
        }
    }
}
