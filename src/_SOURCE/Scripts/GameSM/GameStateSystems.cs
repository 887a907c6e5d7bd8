/*
 * Game-state handling for the meta context. The GameState component keeps the previous and current
 * states, and the two abstract reactive systems call OnEnter or OnExit when that component is set
 * and a subclass's state is entered or left. GameStateCoreSystem groups the core systems that
 * initialize, change and react to the game state.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using Zalvevex.Ads;
using Zalvevex.Experience;

namespace Zalvevex
{
    public abstract class EnterGameStateSystem : ReactiveSystem<MetaEntity>
    {
        GameState _state;
        protected Contexts _contexts;

        public EnterGameStateSystem(Contexts contexts, GameState state) : base(contexts.meta)
        {
            _state = state;
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // Reacts whenever the GameState component is set on an entity, whatever the state.
            return context.CreateCollector(MetaMatcher.GameState.Added());
        }

        protected override bool Filter(MetaEntity entity)
        {
            // hasGameState is checked again because the component may be gone by the time
            // collected entities are filtered.
            return entity.hasGameState && entity.gameState.current == _state;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // SingleEntity expects exactly one collected entity, which fits a Unique component.
            // The previous state tells OnEnter where the game came from.
            MetaEntity singleEntity = entities.SingleEntity();
            OnEnter(singleEntity.gameState.previous);
        }

        protected abstract void OnEnter(GameState previous);
    }

    public abstract class ExitGameStateSystem : ReactiveSystem<MetaEntity>
    {
        GameState _state;
        protected Contexts _contexts;

        public ExitGameStateSystem(Contexts contexts, GameState state) : base(contexts.meta)
        {
            _contexts = contexts;
            _state = state;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.GameState.Added());
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Mirrors the enter system but matches on the state being left and passes the new
            // state to OnExit.
            return entity.hasGameState && entity.gameState.previous == _state;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            MetaEntity singleEntity = entities.SingleEntity();
            OnExit(singleEntity.gameState.current);
        }

        protected abstract void OnExit(GameState current);
    }

    // helps if we need to wait for game over panel statistics to be shown
    [Core]
    public class DelayedGameStateChangeComponent : IComponent
    {
        public GameState targetState;
    }

    [Meta, Unique]
    public class GameStateComponent : IComponent
    {
        public GameState previous;
        public GameState current;
    }

    [Meta]
    public class GameStateListenerComponent : IComponent
    {
        /// <summary>
        /// Indexed by listener, so each listener maps to one entity and can be looked up by it.
        /// </summary>
        [PrimaryEntityIndex]
        public IGameStateListener listener;
    }

    public class GameStateCoreSystem : InjectableFeature
    {
        public GameStateCoreSystem(Contexts contexts)
        {
            // Systems run in the order added, so the state is initialized before delayed changes
            // are applied, and listeners are notified last.
            Add(new InitGameStateSystem(contexts));
            Add(new HandleDelayedGameStateChangeSystem(contexts));
            Add(new AddExpOnGameOverSystem(contexts));
            Add(new IncrementFinishedGamesSystem(contexts));
            Add(new NotifyGameStateListenersSystem(contexts));
        }
    }
}
