/*
 * Turns the core RoundPaused flag into Unity's time scale. Adding or removing the flag sets
 * Time.timeScale to 0 or 1, which freezes any update scaled by deltaTime.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class PauseRoundSystem : ReactiveSystem<CoreEntity>
{
    private Contexts _contexts;

    public PauseRoundSystem( Contexts contexts ) : base( contexts.core )
    {
        _contexts = contexts;
    }

    protected override ICollector<CoreEntity> GetTrigger( IContext<CoreEntity> context )
    {
        return context.CreateCollector( CoreMatcher.RoundPaused.AddedOrRemoved() );
    }

    protected override bool Filter( CoreEntity entity )
    {
        // Removed entities no longer match, so every entity is kept and the flag is read fresh in
        // Execute.
        return true;
    }

    protected override void Execute( List<CoreEntity> entities )
    {
        Time.timeScale = _contexts.core.isRoundPaused ? 0 : 1;
    }
}
