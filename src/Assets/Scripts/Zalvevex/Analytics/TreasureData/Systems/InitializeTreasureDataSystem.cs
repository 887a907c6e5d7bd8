/*
 * Starts the provider's analytics session when this system's Initialize is called.
 */
using Entitas;
using Zenject;

namespace Zalvevex.Analytics.TreasureData
{
	public class InitializeTreasureDataSystem : IInitializeSystem, ISystem
	{
		[Inject]
		private readonly ITDProvider _provider;

		public InitializeTreasureDataSystem(Contexts contexts)
		{
		}

		public void Initialize()
		{
			this._provider.StartSession();
		}
	}
}
