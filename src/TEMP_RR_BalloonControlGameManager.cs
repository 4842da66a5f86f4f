/*
 * Steers a balloon rigidbody with four keys whose roles depend on which key is set as the
 * controller. ChangeController stores that flag. Each LateUpdate reads the held keys through the
 * legacy Input class, adds a force of 0.1 along +z, +y, -z or -y for each one, and turns on the
 * matching indicator object.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class TEMP_RR_BalloonControlGameManager : MonoBehaviour
{
    /// <summary>
    /// Written only by ChangeController. If it is null before the first call, or holds any value
    /// other than "B", "A", "X" or "Y", LateUpdate ignores every key.
    /// </summary>
    string controllerFlag;
    [SerializeField]
    Rigidbody balloonRB;
    [SerializeField]
    GameObject[] pressesdDirections;
    public void ChangeController(string newControllerFlag)
    {
        controllerFlag = newControllerFlag;
    }

    private void LateUpdate()
    {
        // The flag's own key always pushes +z, and the other keys follow the cycle B, A, X, Y.
        // With "B", the keys B, A, X and Y give +z, +y, -z and -y.
        if("B" == controllerFlag)   //Controlling with B
        {
            if(Input.GetKey(KeyCode.B))
            {
                // The checks are separate ifs, so several held keys add their forces in the same
                // frame and opposite keys cancel out.
                balloonRB.AddForce(0, 0, 0.1f);
                pressesdDirections[0].SetActive(true);
            }
            if(Input.GetKey(KeyCode.A))
            {
                balloonRB.AddForce(0, 0.1f, 0);
                pressesdDirections[1].SetActive(true);
            }
            if(Input.GetKey(KeyCode.X))
            {
                balloonRB.AddForce(0, 0, -0.1f);
                pressesdDirections[2].SetActive(true);
            }
            if(Input.GetKey(KeyCode.Y))
            {
                balloonRB.AddForce(0, -0.1f, 0);
                pressesdDirections[3].SetActive(true);
            }
        }
        else if("A" == controllerFlag)   //Controlling with A
        {
            // This is the same cycle shifted by one: A, X, Y, B.
            if (Input.GetKey(KeyCode.A))
            {
                balloonRB.AddForce(0, 0, 0.1f);
                pressesdDirections[0].SetActive(true);
            }
            if (Input.GetKey(KeyCode.X))
            {
                balloonRB.AddForce(0, 0.1f, 0);
                pressesdDirections[1].SetActive(true);
            }
            if (Input.GetKey(KeyCode.Y))
            {
                balloonRB.AddForce(0, 0, -0.1f);
                pressesdDirections[2].SetActive(true);
            }
            if (Input.GetKey(KeyCode.B))
            {
                balloonRB.AddForce(0, -0.1f, 0);
                pressesdDirections[3].SetActive(true);
            }
        }
        else if ("X" == controllerFlag)   //Controlling with X
        {
            if (Input.GetKey(KeyCode.X))
            {
                balloonRB.AddForce(0, 0, 0.1f);
                pressesdDirections[0].SetActive(true);
            }
            if (Input.GetKey(KeyCode.Y))
            {
                balloonRB.AddForce(0, 0.1f, 0);
                pressesdDirections[1].SetActive(true);
            }
            if (Input.GetKey(KeyCode.B))
            {
                balloonRB.AddForce(0, 0, -0.1f);
                pressesdDirections[2].SetActive(true);
            }
            if (Input.GetKey(KeyCode.A))
            {
                balloonRB.AddForce(0, -0.1f, 0);
                pressesdDirections[3].SetActive(true);
            }
        }
        else if ("Y" == controllerFlag)   //Controlling with Y
        {
            if (Input.GetKey(KeyCode.Y))
            {
                balloonRB.AddForce(0, 0, 0.1f);
                pressesdDirections[0].SetActive(true);
            }
            if (Input.GetKey(KeyCode.B))
            {
                balloonRB.AddForce(0, 0.1f, 0);
                pressesdDirections[1].SetActive(true);
            }
            if (Input.GetKey(KeyCode.A))
            {
                balloonRB.AddForce(0, 0, -0.1f);
                pressesdDirections[2].SetActive(true);
            }
            if (Input.GetKey(KeyCode.X))
            {
                balloonRB.AddForce(0, -0.1f, 0);
                pressesdDirections[3].SetActive(true);
            }
        }
    }
}
