// Stand-in for VacuumShaders' curved-world controller: the scene's instance (get) and whether the bend is on.
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
    public class CurvedWorld_Controller : MonoBehaviour
    {
        public static CurvedWorld_Controller get;

        public bool bendEnabled = true;

        private void Awake()
        {
            get = this;
        }

        public void DisableBend()
        {
            bendEnabled = false;
        }

        public void EnableBend()
        {
            bendEnabled = true;
        }
    }
}
