using UnityEngine;

namespace Zalvevex.Common.GUI
{
    // Button sprites of the modal window: green for the first buttons, blue for the last of several.
    [CreateAssetMenu(menuName = "Config/Modal Config")]
    public class ModalConfig : ScriptableObject
    {
        public Sprite buttonBlue;
        public Sprite buttonGreen;
    }
}
