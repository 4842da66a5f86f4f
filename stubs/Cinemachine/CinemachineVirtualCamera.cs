// Stand-in for Cinemachine's virtual camera: it keeps what it follows; nothing is filmed.
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineVirtualCamera : Behaviour
    {
        public Transform Follow { get; set; }
    }
}
