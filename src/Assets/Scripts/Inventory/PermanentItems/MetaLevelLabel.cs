using TMPro;
using UnityEngine;
using Zenject;

/// <summary>
/// Вешается на лейбл с текущим уровнем игрока.
/// </summary>
namespace Zalvevex.Inventory.MetaLevel
{
    public class MetaLevelLabel : MonoBehaviour, IMetaLevelListener
    {
        [Inject] protected readonly Contexts _contexts;

        TextMeshProUGUI _label;

        MetaEntity _listenerEntity;

        void Start()
        {
            _label = GetComponent<TextMeshProUGUI>();

            // Выглядит странно, но компоненты можно вешать только на entity, поэтому создаём entity, как контейнер.
            _listenerEntity = _contexts.meta.CreateEntity();
            _listenerEntity.AddMetaLevelListener(this);

            // The listener fires only on changes, so the label is filled once with the current
            // level; both arguments get the same value.
            OnMetaLevelChanged((int)_contexts.meta.metaLevel.value, (int)_contexts.meta.metaLevel.value);
        }

        void OnDestroy()
        {
            // _listenerEntity is still null if Start never ran.
            if (_listenerEntity != null)
            {
                // Destroying the entity also drops its listener component, so no change reaches
                // this label after it is gone.
                _listenerEntity.Destroy();
                _listenerEntity = null;
            }
        }

        public void OnMetaLevelChanged(int oldLevel, int newLevel)
        {
            _label.text = string.Empty + newLevel;
        }
    }
}
