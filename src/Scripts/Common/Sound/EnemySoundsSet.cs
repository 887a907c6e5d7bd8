/*
 * A component holding a reference to a character sounds config asset.
 */
using UnityEngine;

namespace Zalvevex.Sound
{
    public class EnemySoundsSet : MonoBehaviour
    {
        public CharacterSoundsSetConfig soundsSet;
    }
}
