/*
 * An asset type that can be created from the editor's asset menu.
 */
using UnityEngine;

namespace Zalvevex.Sound
{
    [CreateAssetMenu(menuName = "Sound/Character Sounds Set")]
    public class CharacterSoundsSetConfig : ScriptableObject
    {
    }
}
