using UnityEngine;
using UnityEngine.Events;

// Moves a UI RectTransform with arrow keys and fires UnityEvents on key-down / key-up
public class B_RectMoveManager : MonoBehaviour
{
    // Target to move
    [SerializeField]
    private RectTransform toMove;
    // Move speed
    [SerializeField]
    private float moveSpeed;

    // Methods to invoke on key-down
    [SerializeField]
    UnityEvent methodsOnPressUp;
    [SerializeField]
    UnityEvent methodsOnPressDown;
    [SerializeField]
    UnityEvent methodsOnPressLeft;
    [SerializeField]
    UnityEvent methodsOnPressRight;

    // Methods to invoke on key-up
    [SerializeField]
    UnityEvent methodsOnKeyUpUp;
    [SerializeField]
    UnityEvent methodsOnKeyUpDown;
    [SerializeField]
    UnityEvent methodsOnKeyUpRight;
    [SerializeField]
    UnityEvent methodsOnKeyUpLeft;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Continuous move while held
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // Only one direction moves per frame; the else-if order gives Up priority, then Down,
            // Left, Right. moveSpeed is per second through deltaTime.
            toMove.Translate(new Vector3(0, moveSpeed, 0) * Time.deltaTime);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            toMove.Translate(new Vector3(0, -moveSpeed, 0) * Time.deltaTime);
        }
        else if (Input.GetKey(KeyCode.LeftArrow))
        {
            toMove.Translate(new Vector3(-moveSpeed, 0, 0) * Time.deltaTime);
        }
        else if (Input.GetKey(KeyCode.RightArrow))
        {
            toMove.Translate(new Vector3(moveSpeed, 0, 0) * Time.deltaTime);
        }

        // Extra one-frame move on key-down, added to the continuous move for that frame
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // Only one press event fires per frame; if two arrows go down together, the first in
            // this order wins.
            toMove.Translate(new Vector3(0, moveSpeed, 0) * Time.deltaTime);
            methodsOnPressUp.Invoke();
        }
        else if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            toMove.Translate(new Vector3(0, -moveSpeed, 0) * Time.deltaTime);
            methodsOnPressDown.Invoke();
        }
        else if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            toMove.Translate(new Vector3(-moveSpeed, 0, 0) * Time.deltaTime);
            methodsOnPressLeft.Invoke();
        }
        else if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            toMove.Translate(new Vector3(moveSpeed, 0, 0) * Time.deltaTime);
            methodsOnPressRight.Invoke();
        }

        // Key-up events
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            // Key-up order is Up, Down, Right, Left, unlike the press order; a second key released
            // in the same frame gets no event.
            methodsOnKeyUpUp.Invoke();
        }
        else if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            methodsOnKeyUpDown.Invoke();
        }
        else if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            methodsOnKeyUpRight.Invoke();
        }
        else if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            methodsOnKeyUpLeft.Invoke();
        }
    }
}
