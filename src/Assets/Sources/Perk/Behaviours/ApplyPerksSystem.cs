/*
 * Applies the equipped skin's perks through EffectService each time gameplay is entered, reading
 * the skin from the core player entity.
 */
using Zalvevex.Effect.Perk;
using Zenject;

namespace Zalvevex.Effect.Perk
{
    public class ApplyPerksSystem : EnterGameStateSystem
    {
        [Inject] private readonly EffectService _effectService;

        public ApplyPerksSystem(Contexts contexts) : base(contexts, GameState.Gameplay)
        {
            _contexts = contexts;
        }

        protected override void OnEnter(GameState previous)
        {
            // Returning from Revive skips the loop, so a revived run does not get the skin perks a
            // second time.
            if (previous == GameState.Revive)
                return;

            var skinPerks = _contexts.core.playerEntity.currentEquippedSkin.value.skinPerks;
            foreach (var skinPerkConfig in skinPerks)
            {
                skinPerkConfig.ApplyEffect(_effectService);
            }
        }
    }
}
