/*
 * Wraps the actor animation initialization system in one injectable feature.
 */
using Zalvevex;

public class AnimationSystem : InjectableFeature
{
	public AnimationSystem(Contexts contexts)
	{
		base.Add(new InitActorAnimationSystem(contexts));
	}
}
