using UnityEngine;
using UnityEngine.Events;

// Poll-based invoker: each `updateInterval` seconds scan both Input.inputString and named buttons,
// then call the accompanying UnityEvent. `isCheckingOneKeyPerFrame=true` limits to GetKeyDown checks.
public class EM_InvokerOnInput : MonoBehaviour
{
    // One entry per gesture: accepted key codes, button names, and the event to fire on match
    [System.Serializable]
    struct KeyInfo
    {
        public KeyCode[] keyCodes;
        [Space(100)]
        public string[] buttonNames;
        [Space(100)]
        public UnityEvent methods;
    }

    // If true, checks GetKeyDown for each key code; if false (default), scans the typed-char string
    [SerializeField]
    private bool isCheckingOneKeyPerFrame;
    [SerializeField]
    private float updateInterval = 0.015f;
    private float elapsedTime;
    [SerializeField]
    private KeyInfo[] keyInfos;
    private bool isInvoked;

    // Accumulates time and, when the interval lapses, polls each KeyInfo for match
    void Update()
    {
        elapsedTime += Time.deltaTime;

        // At most one check per Update; if the interval is shorter than a frame, it runs every
        // frame. Resetting to 0 drops any overshoot.
        if (elapsedTime >= updateInterval)
        {
            elapsedTime = 0;
            for (int i = 0; i < keyInfos.Length; i++)
            {
                // Char-by-char scan of the raw input string
                if (isCheckingOneKeyPerFrame == false)
                {
                    // inputString holds only this frame's typed characters, so characters typed on
                    // frames between ticks are not seen.
                    string input = Input.inputString;

                    for (int j = 0; j < input.Length; j++)
                    {
                        char key = input[j];

                        for (int k = 0; k < keyInfos[i].keyCodes.Length; k++)
                        {
                            // A match needs the uppercased character to equal the KeyCode name:
                            // 'a' gives "A" = KeyCode.A, but '1' never equals "Alpha1".
                            if (key.ToString().ToUpper() == keyInfos[i].keyCodes[k].ToString())
                            {
                                keyInfos[i].methods.Invoke();
                            }
                        }
                    }
                }
                // KeyDown poll of each key code
                else if (isCheckingOneKeyPerFrame == true)
                {
                    for (int k = 0; k < keyInfos[i].keyCodes.Length; k++)
                    {
                        // GetKeyDown is true for one frame only, so a press on a frame between
                        // ticks is not seen.
                        if (Input.GetKeyDown(keyInfos[i].keyCodes[k]) == true)
                        {
                            keyInfos[i].methods.Invoke();
                        }
                    }
                }

                // All named buttons on the same tick
                foreach (string str in keyInfos[i].buttonNames)
                {
                    if (Input.GetButtonDown(str) == true)
                    {
                        keyInfos[i].methods.Invoke();
                    }
                }
            }
        }
    }

    // Accessor for other scripts to query the current first key
    public KeyCode GetTheFirstKeyCode()
    {
        // Needs at least one KeyInfo with at least one key code, or indexing throws.
        return keyInfos[0].keyCodes[0];
    }
}
