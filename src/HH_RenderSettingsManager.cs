/*
 * Switches fog on or off in the active scene's render settings.
 */
using UnityEngine;

public class HH_RenderSettingsManager : MonoBehaviour
{
    public void SwitchFog(bool isFogEnabled)
    {
        RenderSettings.fog = isFogEnabled;
    }
}
