/*
 * Asset holding the player's tuning parameters and default skin, injected through PlayerInstaller.
 */
using UnityEngine;

namespace Zalvevex
{
    [CreateAssetMenu(menuName = "Player/Config")]
    public class PlayerConfig : ScriptableObject
    {
        public PlayerParameters parameters;
        public PlayerSkin defaultSkin;
    }
}
