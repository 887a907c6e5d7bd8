/*
 * Base for systems that mirror one component into storage. When the component chosen by
 * GetComponentIDX is added to or removed from any entity, it stores the first entity still holding
 * it under the save key. If no entity holds it, the key is deleted. In both cases it then raises
 * the save-request flag.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex
{
    public abstract class SaveComponentSystem<TEntity> : ReactiveSystem<TEntity>
        where TEntity : class, IEntity
    {
        private string _saveKey;
        private IMatcher<TEntity> _matcher;

        private Contexts _contexts;

        [ Inject ] private IStorageService _storage;

        protected abstract int GetComponentIDX();

        public SaveComponentSystem( Contexts contexts, Context<TEntity> context, string saveKey )
            : base( context )
        {
            _contexts = contexts;
            _saveKey = saveKey;
        }

        protected override ICollector<TEntity> GetTrigger( IContext<TEntity> context )
        {
            // Entitas calls GetTrigger from the base constructor, so GetComponentIDX runs before
            // any subclass constructor body and must not depend on that subclass's fields.
            _matcher = Matcher<TEntity>.AllOf( GetComponentIDX() );
            return context.CreateCollector( _matcher.AddedOrRemoved() );
        }

        protected override bool Filter( TEntity entity )
        {
            // Removed entities are kept as well, because SaveState must see them to delete the
            // key.
            return true;
        }

        protected override void Execute( List<TEntity> entities )
        {
            SaveState( entities );

            _contexts.meta.flagSaveRequest = true;
        }

        private void SaveState( List<TEntity> entites )
        {
            foreach ( var entity in entites )
            {
                if ( _matcher.Matches( entity ) )
                {
                    _storage.SetObject( _saveKey, entity.GetComponent( GetComponentIDX() ) );
                    // Only the first matching entity is written; any later matches are ignored.
                    return;
                }
            }

            _storage.DeleteKey( _saveKey );
        }
    }
}
