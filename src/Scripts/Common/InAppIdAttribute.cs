/*
 * Marks a string field as an in-app id, with an optional label.
 */
using UnityEngine;

namespace Zalvevex.Common {
    public class InAppIdAttribute : PropertyAttribute {
        public string label;
    }
}
