/*
 * Registers itself as the UI view for neutralized damage and, for its one damage type, spawns a
 * pooled effect object at the hit position, returning it to the pool when the effect's Show
 * callback fires.
 */
using System;
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zenject;
using Object = UnityEngine.Object;

namespace Zalvevex.Combat
{
	public class NeutralizeDamageBehaviour : MonoBehaviour, IDamageNeutralizeView
	{
		public DamageType _damageType;
		public GameObject _neutralizationObjectPrefab;

		[Inject] 
		readonly ObjectPoolService _objectPool;
		
		[Inject]
		private void Init(Contexts contexts)
		{
			contexts.ui.CreateEntity().AddNeutralizeDamageView(this);

			// Fails early when the prefab lacks an IDamageNeutralizer, which DamageNeutralized
			// relies on.
			if (_neutralizationObjectPrefab == null || _neutralizationObjectPrefab.GetComponent<IDamageNeutralizer>() == null)
			{
				throw new Exception("NeutralizeDamageBehaviour - Unassigned or invalid IDamageNeutralizer!");
			}
			
			_objectPool.Prewarm(_neutralizationObjectPrefab, 3);
		}

		public void DamageNeutralized(DamageType damageType, Vector3 position)
		{
			if (_damageType != damageType)
				return;

			var obj = _objectPool.Create(_neutralizationObjectPrefab, position, transform.rotation);
			obj.GetComponent<IDamageNeutralizer>().Show(() =>
			{
				_objectPool.Destroy(obj);
			});
		}
	}
}
