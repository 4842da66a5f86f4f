/*
 * Scene and menu actions for UI buttons: reload the active scene asynchronously, toggle an options
 * panel, or load the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HH_GameManager : MonoBehaviour
{
    [SerializeField] private GameObject optionPanel;

    public void OnRestart()
    {
        SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().name);
    }

    public void OnEsc()
    {
        optionPanel.SetActive(!optionPanel.activeSelf);
    }

    public void OnMain()
    {
        SceneManager.LoadScene(0);
    }

}
