/*
 * Keeps the player's character sound set in step with the equipped skin: when the sibling
 * SkinBehaviour reports a skin change, the player entity's sound set is replaced with one built
 * from that skin's sound set.
 */
using UnityEngine;
using Zenject;

namespace Zalvevex {
    public class EquipSkinSoundsBehaviour : MonoBehaviour {
        
        [Inject] readonly Contexts _contexts;
        
        void Awake() {
            GetComponent<SkinBehaviour>().SkinChanged += OnSkinChanged;
        }

        void OnSkinChanged(PlayerSkin skin, GameObject skinGO) {
            _contexts.core.playerEntity.ReplaceCharacterSoundsSet(new Sound.CharacterSoundsSet(skin.soundSet));
        }
    }
}
