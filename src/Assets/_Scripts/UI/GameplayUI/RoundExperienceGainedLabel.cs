/*
 * Shows the experience gained in a round on a child text label. The label stays blank until the
 * game state becomes GameOver, then reads the round entity's expGained value. It hears state
 * changes through a meta entity it creates and removes itself.
 */
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex.Round
{
    public class RoundExperienceGainedLabel : MonoBehaviour, IGameStateListener
    {
        [ Inject ] protected readonly Contexts _contexts;

        private TextMeshProUGUI _label;

        private MetaEntity _listenerEntity;

        private void Awake()
        {
            _label = GetComponentInChildren<TextMeshProUGUI>( true );
            _listenerEntity = _contexts.meta.CreateEntity();
            _listenerEntity.AddGameStateListener( this );
            // Zero clears the label, because only positive values produce text.
            UpdateExperienceGained( 0 );
        }

        private void OnDestroy()
        {
            if ( _listenerEntity != null && _listenerEntity.isEnabled )
            {
                // Removing the entity ends state-change callbacks to this destroyed component.
                _listenerEntity.Destroy();
            }

            _listenerEntity = null;
        }

        public void UpdateExperienceGained( int expGained )
        {
            // For example, 15 fills the {0} placeholder to give "+15 exp gained!", while zero or a
            // negative value empties the label.
            _label.SetText( expGained > 0 ? "+{0} exp gained!" : string.Empty, expGained );
        }

        public void StateChanged( GameState prev, GameState current )
        {
            if ( current != GameState.GameOver )
            {
                return;
            }

            UpdateExperienceGained( _contexts.meta.roundEntity.expGained.value );
        }
    }
}
