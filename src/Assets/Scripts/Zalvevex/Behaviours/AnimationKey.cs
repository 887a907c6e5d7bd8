/*
 * Precomputes Animator parameter hashes once, so animation code can set triggers and values by
 * integer id instead of hashing strings on every call. Each field holds the hash of the given
 * parameter name. FlyTrapOpen and FlyTrapClose map to the "openTrigger" and "closeTrigger"
 * parameters, not to their own field names.
 */
using UnityEngine;

namespace Zalvevex
{
	public static class AnimationKey
	{
		public static int SpeedMultiplier = Animator.StringToHash("SpeedMultiplier");

		public static int Ready = Animator.StringToHash("Ready");

		public static int JumpIn = Animator.StringToHash("JumpIn");

		public static int ChargeAttack = Animator.StringToHash("ChargeAttack");

		public static int AttackMiss = Animator.StringToHash("AttackMiss");

		public static int AttackHit = Animator.StringToHash("AttackHit");

		public static int Idle = Animator.StringToHash("Idle");

		public static int Walk = Animator.StringToHash("Walk");

		public static int Die = Animator.StringToHash("Die");

		public static int Drown = Animator.StringToHash("Drown");

		public static int Crash = Animator.StringToHash("Crash");

		public static int Fall = Animator.StringToHash("Fall");

		public static int GatchaFall = Animator.StringToHash("GatchaFall");

		public static int GatchaOpen = Animator.StringToHash("GatchaOpen");

		public static int FlyTrapOpen = Animator.StringToHash("openTrigger");

		public static int FlyTrapClose = Animator.StringToHash("closeTrigger");
	}
}
