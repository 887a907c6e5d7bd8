using UnityEngine;

namespace Zalvevex.Board
{
    // BoardInstaller binds the default generator; nothing in the game calls one yet.
    public abstract class BaseTerrainGenerator : ScriptableObject
    {
    }
}
