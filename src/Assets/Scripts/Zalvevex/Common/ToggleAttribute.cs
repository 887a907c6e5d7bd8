using UnityEngine;

namespace Zalvevex.Common.PropertyDrawers
{
    // Shows the marked field only while the named field holds one of the values (or is true).
    public class ToggleAttribute : PropertyAttribute
    {
        public readonly string field;
        public readonly string[] values;

        public ToggleAttribute(string field, params string[] values)
        {
            this.field = field;
            this.values = values;
        }
    }
}
