/*
 * Turns vertical sync off at scene start by setting vSyncCount to 0.
 */
using UnityEngine;

public class TG_VSyncManager : MonoBehaviour
{
    private void Start()
    {
        QualitySettings.vSyncCount = 0;
    }
}
