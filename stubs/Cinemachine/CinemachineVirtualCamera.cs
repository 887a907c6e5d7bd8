// Stand-in for Cinemachine's virtual camera: a component the game only enables and disables.
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineVirtualCamera : MonoBehaviour
    {
    }
}
