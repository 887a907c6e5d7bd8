/*
 * Editor-created asset holding one float weight for a rarity.
 */
using UnityEngine;

namespace Zalvevex.Rarities
{
    [CreateAssetMenu(menuName = "Rarities/RarityConfig")]
    public class RarityConfig : ScriptableObject
    {
        public float weight;
    }
}
