/*
 * Binds the ReferenceDeserializer asset assigned in the inspector as a single instance for
 * injection.
 */
using Zalvevex.Common.CSV;
using UnityEngine;
using Zenject;

namespace Zalvevex.Common
{
	[CreateAssetMenu(menuName = "CSV/Reference Deserializer Installer")]
	public class ReferenceDeserializerInstaller : ScriptableObjectInstaller
	{
		public ReferenceDeserializer referenceDeserializer;
		
		public override void InstallBindings()
		{
			Container.BindInstance(referenceDeserializer).AsSingle();
		}
	}
}
