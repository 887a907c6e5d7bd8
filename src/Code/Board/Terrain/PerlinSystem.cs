/*
 * Keeps a random seed in the meta context. Each axis is drawn from -100 to 100 at initialization
 * and redrawn whenever the game enters PreGameplay.
 */
using UnityEngine;

namespace Zalvevex.Board
{
    public class PerlinSystem : InjectableFeature
    {
        public PerlinSystem(Contexts contexts)
        {
            Add(new SetPerlinSeedSystem(contexts));
        }
    }

    public class SetPerlinSeedSystem : EnterGameStateSystem, Entitas.IInitializeSystem
    {
        public SetPerlinSeedSystem(Contexts contexts) : base(contexts, GameState.PreGameplay)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            // Uses Set here because the unique component does not exist yet. Later entries into
            // PreGameplay use Replace.
            _contexts.meta.SetPerlinSeed(GetSeed());
        }

        protected override void OnEnter(GameState previous)
        {
            _contexts.meta.ReplacePerlinSeed(GetSeed());
        }

        private Vector2 GetSeed()
        {
            return new Vector2(UnityEngine.Random.Range(-100f, 100f), UnityEngine.Random.Range(-100f, 100f));
        }
    }
}
