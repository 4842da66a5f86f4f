/*
 * Briefly blocks answer input on the EM_InvokerOnInput on the same object when a wrong answer
 * button is pressed. The correct key is the invoker's first key code. Any of the other three among
 * A, B, X and Y, typed or pressed on its mapped button, shows a blocker image, disables the
 * invoker and starts a 0.7 s timer, after which both are restored.
 */
using UnityEngine;

public class TEMP_ButtonBlocker : MonoBehaviour
{
    private float inputEnableWaitTime = 0.7f;
    private EM_InvokerOnInput invokerOnInput;
    private KeyCode answerKeyCode;
    [SerializeField]
    private GameObject typingBlockerImage;
    private bool isInputBlocked;
    private float elapsedTime;

    void OnEnable()
    {
        invokerOnInput = GetComponent<EM_InvokerOnInput>();
        // Read on each enable, so changing the invoker's keys takes effect only after re-enabling.
        answerKeyCode = invokerOnInput.GetTheFirstKeyCode();
        elapsedTime = 0f;
    }

    void Update()
    {
        // While blocked the invoker is disabled, so further wrong presses neither re-block nor
        // extend the wait.
        if(invokerOnInput.enabled)
        {
            // Button mapping used throughout: A with Fire1, B with Fire2, X with Fire3 and Y with
            // Jump. An answer key outside these four blocks nothing.
            if(KeyCode.A == answerKeyCode)
            {
                // inputString holds all characters typed this frame, so the whole-string
                // comparison matches only when exactly that one letter was typed. ToUpper makes
                // "b" and "B" equal.
                if(Input.inputString.ToUpper() == "B" || Input.GetButtonDown("Fire2"))
                {
                    BlockInput();
                    Input.inputString.Replace("b", "");
                }
                else if(Input.inputString.ToUpper() == "X" || Input.GetButtonDown("Fire3"))
                {
                    BlockInput();
                    Input.inputString.Replace("x", "");
                }
                else if(Input.inputString.ToUpper() == "Y" || Input.GetButtonDown("Jump"))
                {
                    BlockInput();
                    Input.inputString.Replace("y", "");
                }
            }
            else if(KeyCode.B == answerKeyCode)
            {
                if(Input.inputString.ToUpper() == "A" || Input.GetButtonDown("Fire1"))
                {
                    BlockInput();
                    Input.inputString.Replace("a", "");
                }
                else if(Input.inputString.ToUpper() == "X" || Input.GetButtonDown("Fire3"))
                {
                    BlockInput();
                    Input.inputString.Replace("x", "");
                }
                else if(Input.inputString.ToUpper() == "Y" || Input.GetButtonDown("Jump"))
                {
                    BlockInput();
                    Input.inputString.Replace("y", "");
                }
            }
            else if(KeyCode.X == answerKeyCode)
            {
                if(Input.inputString.ToUpper() == "B" || Input.GetButtonDown("Fire2"))
                {
                    BlockInput();
                    Input.inputString.Replace("b", "");
                }
                else if(Input.inputString.ToUpper() == "A" || Input.GetButtonDown("Fire1"))
                {
                    BlockInput();
                    Input.inputString.Replace("a", "");
                }
                else if(Input.inputString.ToUpper() == "Y" || Input.GetButtonDown("Jump"))
                {
                    BlockInput();
                    Input.inputString.Replace("y", "");
                }
            }
            else if(KeyCode.Y == answerKeyCode)
            {
                if(Input.inputString.ToUpper() == "B" || Input.GetButtonDown("Fire2"))
                {
                    BlockInput();
                    Input.inputString.Replace("b", "");
                }
                else if(Input.inputString.ToUpper() == "X" || Input.GetButtonDown("Fire3"))
                {
                    BlockInput();
                    Input.inputString.Replace("x", "");
                }
                else if(Input.inputString.ToUpper() == "A" || Input.GetButtonDown("Fire1"))
                {
                    BlockInput();
                    Input.inputString.Replace("a", "");
                }
            }
        }

        if(isInputBlocked)
        {
            elapsedTime += Time.deltaTime;
            // Uses deltaTime, so the 0.7 s wait follows Time.timeScale.
            if(elapsedTime >= inputEnableWaitTime)
            {
                elapsedTime = 0f;
                isInputBlocked = false;
                typingBlockerImage.SetActive(false);
                invokerOnInput.enabled = true;
            }
        }
    }


    /// <summary>
    /// Image, invoker and flag are switched together, so the timer in Update restores exactly this
    /// state.
    /// </summary>
    private void BlockInput()
    {
        typingBlockerImage.SetActive(true);
        invokerOnInput.enabled = false;
        isInputBlocked = true;
    }
}
