using Entitas;
using UnityEngine;

namespace Zalvevex.Quality
{
    

    /// <summary>
    /// Created to set framerate only once, not on each quality level update 
    /// </summary>
    public class SetTargetFramerateSystem : IInitializeSystem
    {
        public void Initialize() {
            Application.targetFrameRate = 60;
        }
    }
}
