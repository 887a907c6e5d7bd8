/*
 * On entering the GameOver state, calls Disable on the behaviour of every tile in the
 * TrapBehaviour group.
 */
using Entitas;
using Zalvevex.Board;
using Zenject;

namespace Zalvevex.Traps.CycleTrap
{
    public class ResetCycleTrapSystem : EnterGameStateSystem
    {
        private readonly IGroup<TilesEntity> _behaviours;

        public ResetCycleTrapSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
            _contexts = contexts;
            _behaviours = contexts.tiles.GetGroup(TilesMatcher.TrapBehaviour);
        }

        protected override void OnEnter(GameState previous)
        {
            // GetEntities returns an array, so the loop runs over a fixed list of entities even if
            // Disable changes the group.
            var behaviours = _behaviours.GetEntities();
            foreach (var entity in behaviours)
            {
                ResetBehaviour(entity);
            }
        }

        protected void ResetBehaviour(TilesEntity e)
        {
            // Entities whose behaviour reference is null are skipped.
            if (e.hasTrapBehaviour && e.trapBehaviour.instance != null)
            {
                var behaviour = e.trapBehaviour.instance;
                behaviour.Disable();
            }
        }
    }
}
