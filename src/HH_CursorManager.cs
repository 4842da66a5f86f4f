/*
 * Thin wrappers that let Inspector events show or hide the mouse cursor and set it free, locked or
 * confined to the window.
 */
using UnityEngine;

public class HH_CursorManager : MonoBehaviour
{
    public void SetCursorVisible(bool isVisible)
    {
        Cursor.visible = isVisible;
    }
    
    public void SetCursorModeNone()
    {
        Cursor.lockState = CursorLockMode.None;
    }

    public void SetCursorModeLocked()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    public void SetCursorModeConfined()
    {
        Cursor.lockState = CursorLockMode.Confined;
    }

}
