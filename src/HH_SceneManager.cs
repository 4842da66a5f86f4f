/*
 * Handles scene loading, reloading, quitting and time scale for calls from events and timeline
 * signals, and stores an unlocked scene's build index in PlayerPrefs "UnlockedSceneNum". Update
 * checks held key combinations each frame and advances a delayed restart started by
 * RestartScene(float).
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HH_SceneManager : MonoBehaviour
{
    [SerializeField]
    int defaultUnlockedSceneNum;

    // Variables for invoke from timeline.
    float elapsedTimeForSceneRestart;
    /// <summary>
    /// Set by RestartScene(float); the scene reloads once elapsedTimeForSceneRestart exceeds it.
    /// </summary>
    float timeForSceneRestart;
    bool isRestartingSceneWithDelay;


    private void Update()
    {
        SkipScene();
        GoToMainMenu();
        QuitProgram();
        RestartSceneWithDelay();
    }

    public void LoadNextScene()
    {
        /* To use this, at build settings,
           the current scene should be placed before the next scene.*/
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    //There is need to call this method from timeline signal,
    //so raw integer parameter needed.
    public void LoadScene(int sceneNum)
    {
        SceneManager.LoadSceneAsync(sceneNum);
    }

    public void ChangeTimeScale(float newTimeScale)
    {
        Time.timeScale = newTimeScale;
    }

    public void RestartSceneAsync()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void RestartScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void RestartScene(float delayForRestart)
    {
        timeForSceneRestart = delayForRestart;
        isRestartingSceneWithDelay = true;
    }

    void SkipScene()
    {

    }

    void GoToMainMenu()
    {
        // All four keys must be held at the same time; this loads build index 1 through LoadScene.
        if (Input.GetKey(KeyCode.M) && 
            Input.GetKey(KeyCode.A) && 
            Input.GetKey(KeyCode.I) && 
            Input.GetKey(KeyCode.N))
        {
            LoadScene(1);
        }
    }

    void QuitProgram()
    {
        if (Input.GetKey(KeyCode.E) &&
            Input.GetKey(KeyCode.X) &&
            Input.GetKey(KeyCode.I) &&
            Input.GetKey(KeyCode.T))
        {
            // Application.Quit has no effect while running in the editor.
            Application.Quit();
        }
    }

    public void QuitApplication()
    {
        Application.Quit();
    }

    public void SetDefaultSceneAsUnlocked()
    {
        // Seeds the key only when it is absent, so progress saved by UnlockThisScene is kept.
        if (false == PlayerPrefs.HasKey("UnlockedSceneNum"))
        {
            PlayerPrefs.SetInt("UnlockedSceneNum", defaultUnlockedSceneNum);
        }
    }

    public void LoadSavedScene()
    {
        // If the key was never written, GetInt returns 0 and build index 0 is loaded.
        SceneManager.LoadScene(PlayerPrefs.GetInt("UnlockedSceneNum"));
    }

    public void UnlockThisScene()
    {
        // Stores the current build index and overwrites any earlier value, even a higher one.
        PlayerPrefs.SetInt("UnlockedSceneNum", SceneManager.GetActiveScene().buildIndex);
    }

    public void LoadSceneWithName(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    void RestartSceneWithDelay()
    {
        if (isRestartingSceneWithDelay)
        {
            // Time.deltaTime is scaled by Time.timeScale, so a time scale of 0 set through
            // ChangeTimeScale pauses this countdown; with a delay of 2, the reload happens on the
            // first frame where the sum passes 2.
            elapsedTimeForSceneRestart += Time.deltaTime;
            if (elapsedTimeForSceneRestart > timeForSceneRestart)
            {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            }
        }
    }
}
