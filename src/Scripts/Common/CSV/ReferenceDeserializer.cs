using UnityEngine;

namespace Zalvevex.Common.CSV
{
    // Bound by ReferenceDeserializerInstaller; nothing in the game calls it yet.
    [CreateAssetMenu(menuName = "CSV/Reference Deserializer")]
    public class ReferenceDeserializer : ScriptableObject
    {
    }
}
