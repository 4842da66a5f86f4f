using UnityEngine;
using UnityEngine.UI;

// Counts frames per second by ticking a frame counter each Update, then once per second writes the count into a UI Text and resets.
// If isToggledOnInput is set, the P key shows or hides the display.
public class FpsChecker : MonoBehaviour
{
    private int frameCount;
    private float elapsedTime;
    private Text fpsDisplay;
    [SerializeField]
    private bool isToggledOnInput;

    void OnEnable()
    {
        // Needs a Text on the same GameObject.
        fpsDisplay = GetComponent<Text>();
        frameCount = 0;
    }
    // Count and on one second passage, update text on canvas and reset count
    private void Update()
    {
        frameCount++;
        elapsedTime += Time.deltaTime;

        // deltaTime is scaled, so slow motion stretches the window and timeScale 0 stops updates.
        if (elapsedTime >= 1)
        {
            elapsedTime = 0;

            fpsDisplay.text = frameCount.ToString();
            frameCount = 0;
        }

        if (isToggledOnInput == true && Input.GetKeyDown(KeyCode.P) == true)
        {
            // Only the Text is hidden; counting goes on.
            fpsDisplay.enabled = !fpsDisplay.enabled;
        }
    }
}
