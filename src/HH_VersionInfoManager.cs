using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the build's application version string on a legacy Text.
/// </summary>
public class HH_VersionInfoManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Text>().text = Application.version;
    }
}
