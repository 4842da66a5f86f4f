// Stand-in for the Input System package (UnityEngine.InputSystem). PlayerInput's messages
// (OnMove, OnSkill1, ...) are sent by the host with SendMessage, as PlayerInput would.
namespace UnityEngine.InputSystem
{
    public class PlayerInput : Behaviour
    {
    }

    public class InputValue
    {
    }
}
