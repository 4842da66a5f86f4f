using UnityEngine;
using UnityEngine.SceneManagement;

// Stores and retrieves the current scene name in PlayerPrefs under the `saveSlotName` key.
// Used by UnityEvents to restart a level or jump back to the saved checkpoint.
public class EM_ProgressManager : MonoBehaviour
{
    [SerializeField]
    private string saveSlotName;

    // Save the currently loaded scene name to the slot
    public void SaveCurrentScene()
    {
        // The scene name is stored, not its build index, so renaming a scene invalidates existing
        // saves.
        PlayerPrefs.SetString(saveSlotName, SceneManager.GetActiveScene().name);
    }

    // Load the scene name previously saved in the slot
    public void LoadSavedScene()
    {
        // Loads by name, so the saved name must match a scene in the build settings.
        SceneManager.LoadScene(PlayerPrefs.GetString(saveSlotName));
    }

    // Manually write a scene name to the slot
    public void SaveScene(string sceneName)
    {
        PlayerPrefs.SetString(saveSlotName, sceneName);
    }

 
}
