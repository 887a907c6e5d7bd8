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

        void Start()
        {
            _label = GetComponent<TextMeshProUGUI>();

            // Выглядит странно, но компоненты можно вешать только на entity, поэтому создаём entity, как контейнер.
            var entity = _contexts.meta.CreateEntity();
            entity.AddMetaLevelListener(this);

            OnMetaLevelChanged((int)_contexts.meta.metaLevel.value, (int)_contexts.meta.metaLevel.value);
        }

        public void OnMetaLevelChanged(int oldLevel, int newLevel)
        {
            _label.text = string.Empty + newLevel;
        }
    }
}
