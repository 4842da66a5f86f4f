using UnityEngine;
using UnityEngine.Events;

// Poll-based translator: each tick scans KeyCode arrays and named buttons,
// calls Transform.Translate(moveSpeed * dt) + fires UnityEvents when matched.
public class EM_ObjMoverOnInput : MonoBehaviour
{
    // One entry per gesture: accepted keys/buttons, speed vector, and the event to fire on match
    [System.Serializable]
    struct KeyInfo
    {
        public KeyCode[] keyCodes;
        [Space(100)]
        public string[] buttonNames;
        [Space(100)]
        public Vector3 moveSpeed;
        [Space(100)]
        public UnityEvent methods;
    }

    [SerializeField]
    private Transform objToMove;
    [SerializeField]
    private float updateInterval = 0.015f;
    private float elapsedTime;
    [SerializeField]
    private KeyInfo[] keyInfos;

    void OnEnable()
    {
        // Restarts the interval count every time the component is enabled.
        elapsedTime = 0.0f;
    }

    // Accumulates time; once past the interval, for each KeyInfo translates by moveSpeed and fires its event
    void Update()
    {
        elapsedTime += Time.deltaTime;
        if (elapsedTime >= updateInterval)
        {
            for (int i = 0; i < keyInfos.Length; i++)
            {
                foreach (KeyCode key in keyInfos[i].keyCodes)
                {
                    // GetKey moves every frame while held; each held key of the same entry adds
                    // its own step, so two keys double the move.
                    if (Input.GetKey(key) == true)
                    {
                        objToMove.Translate(keyInfos[i].moveSpeed * Time.deltaTime);
                        keyInfos[i].methods.Invoke();
                    }
                }

                foreach (string str in keyInfos[i].buttonNames)
                {
                    // GetButtonDown gives one step per press, not a continuous move: moveSpeed
                    // (0,5,0) at 60 fps moves about 0.083 per press.
                    if (Input.GetButtonDown(str) == true)
                    {
                        objToMove.Translate(keyInfos[i].moveSpeed * Time.deltaTime);
                        keyInfos[i].methods.Invoke();
                    }
                }
            }
        }
    }
}
