/*
 * Links scene objects to the player entity at initialization. The object tagged Player is linked
 * to the unique player entity and gives it actor and skin-view components where present. The
 * object tagged PlayerLevelDisplay becomes a new entity that shows the player's level and is
 * locked to the player's position. It relies on HandleRoundStartSystem having created the player,
 * and PlayerSystem ensures this by adding that system first.
 */
using Entitas;
using Entitas.Unity;
using UnityEngine;
using Zenject;

namespace Zalvevex.Player
{
    public class InitPlayerViewSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        [Inject]
        private readonly PlayerConfig _playerConfig;

        public InitPlayerViewSystem(Contexts contexts)
        {
            _contexts = contexts;
        }


        public void Initialize()
        {
            InitializePlayer();
            InitializePlayerLevelDisplay();
        }
        
        void InitializePlayer()
        {
            var playerEntity = _contexts.core.playerEntity;
            var player = GameObject.FindGameObjectWithTag("Player");
            player.Link(playerEntity, _contexts.core);

            var actor = player.GetComponent<IActor>();
            if (actor != null)
            {
                playerEntity.AddActor(actor);
            }

            var skinView = player.GetComponent<ISkinView>();
            if (skinView != null)
            {
                playerEntity.AddSkinView(skinView);
            }
        }

        void InitializePlayerLevelDisplay()
        {
            var playerEntity = _contexts.core.playerEntity;
            var uiLevel = GameObject.FindGameObjectWithTag("PlayerLevelDisplay");
            var entity = _contexts.core.CreateEntity();
            entity.AddActor(uiLevel.GetComponent<IActor>());
            entity.AddLevelView(playerEntity, uiLevel.GetComponent<Zalvevex.Combat.ILevelView>());
            entity.flagCurvedWorldCorrect = true;
            entity.AddLockPosition(playerEntity);
            // Needs the player to have a position already, and ResetPlayer sets one.
            entity.AddPosition(playerEntity.position.value);
        }
    }
}
