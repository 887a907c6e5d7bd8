/*
 * Runs Entitas code on a fresh Contexts with no game loaded. One test checks that a group follows
 * a component being added, replaced and removed, and that PauseRoundSystem turns the paused flag
 * into Unity's time scale. The other counts the contexts and looks up a tween through its target's
 * entity index.
 */
using System.Linq;
using Entitas;
using UnityEngine;
using Xunit;

namespace Zalvevex.Tests.Core
{
    public class GeneratedCodeTests
    {
        [Fact]
        public void CoreComponentsFollowGroupsAndReactiveSystems()
        {
            var contexts = new Contexts();
            var group = contexts.core.GetGroup(CoreMatcher.Speed);
            var entity = contexts.core.CreateEntity();

            entity.AddSpeed(2f);
            Assert.Equal(new[] { entity }, group.GetEntities());
            entity.ReplaceSpeed(3f);
            Assert.Equal(3f, entity.speed.value);
            entity.RemoveSpeed();
            Assert.Empty(group.GetEntities());

            // Each Execute reads isRoundPaused: paused sets the time scale to 0, and unpaused sets
            // it back to 1.
            var pause = new PauseRoundSystem(contexts);
            contexts.core.isRoundPaused = true;
            pause.Execute();
            Assert.Equal(0f, Time.timeScale);
            contexts.core.isRoundPaused = false;
            pause.Execute();
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void ContextsHoldSevenContextsAndTheTweenIndexFindsTargets()
        {
            var contexts = new Contexts();
            Assert.Equal(7, contexts.allContexts.Length);

            var target = contexts.core.CreateEntity();
            var tween = contexts.tween.CreateEntity();
            tween.AddTweenTarget(target);

            // The index returns exactly one tween for the target entity it was given.
            Assert.Equal(tween, contexts.tween.GetEntitiesWithTweenTarget(target).Single());
        }
    }
}
