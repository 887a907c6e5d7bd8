/*
 * Records "gameover" as the purchase screen on entering GameOver, so purchases after that are
 * tagged with it until something replaces it.
 */
using Entitas;

namespace Zalvevex.Analytics.TreasureData
{
	public class UpdatePurchaseScreenSystem : EnterGameStateSystem
	{
		public UpdatePurchaseScreenSystem(Contexts contexts) : base(contexts, GameState.GameOver)
		{
			this._contexts = contexts;
		}

		protected override void OnEnter(GameState previous)
		{
			this._contexts.analytics.ReplaceScreenOnPurchase("gameover");
		}
	}
}
