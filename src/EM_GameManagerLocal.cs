/*
 * Polls held-key combinations every frame to restart the active scene, load build index 0, load
 * the next scene or a named scene, or quit the application. It also exposes public scene-loading
 * and time-scale methods for other callers. A combination counts only when all of its keys are
 * held in the same frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// Scene control bound to hard-coded key combinations
public class EM_GameManagerLocal : MonoBehaviour
{
    void Update()
    {
        RestartSceneByKeys();
        GoToMainMenu();
        SkipScene();
        QuitProgram();        
    }
    public void RestartScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    // r-e-p-l-a-y
    void RestartSceneByKeys()
    {
        // Uses GetKey, not GetKeyDown, so the combination fires on every frame that all six keys
        // stay held.
        if (Input.GetKey(KeyCode.R) && Input.GetKey(KeyCode.E) && Input.GetKey(KeyCode.P) && Input.GetKey(KeyCode.L) && Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.Y))
        {
            RestartScene();
        }
    }
    // m-a-i-n
    void GoToMainMenu()
    {
        if (Input.GetKey(KeyCode.M) && Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.I) && Input.GetKey(KeyCode.N))
        {
            LoadScene(0);
        }
    }

    public void LoadScene(int sceneNum)
    {
        SceneManager.LoadScene(sceneNum);
    }

    public void LoadNextScene()
    {
        // Example: when the active scene's build index is 2, this loads index 3.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void LoadNextSceneSync()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void ChangeTimeScale(float newTimeScale)
    {
        Time.timeScale = newTimeScale;
    }

    public void RestartSceneAsync()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    // t-Backspace-Tab-End: next scene; t-Backspace-Tab-PageDown: boss scene
    void SkipScene()
    {
        if (Input.GetKey(KeyCode.T) && Input.GetKey(KeyCode.Backspace) && Input.GetKey(KeyCode.Tab) && Input.GetKey(KeyCode.End))
        {
            LoadNextScene();
        }
        else if (Input.GetKey(KeyCode.T) && Input.GetKey(KeyCode.Backspace) && Input.GetKey(KeyCode.Tab) && Input.GetKey(KeyCode.PageDown))
        {
            SceneManager.LoadScene("EMSEU_6_BossFight 4");
        }
    }
    // e-x-i-t Hard quit
    void QuitProgram()
    {
        if (Input.GetKey(KeyCode.E) && Input.GetKey(KeyCode.X) && Input.GetKey(KeyCode.I) && Input.GetKey(KeyCode.T))
        {
            Application.Quit();
        }
    }
}
