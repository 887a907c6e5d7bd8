/*
 * Shows experience toward the next meta level as current/required, or MAX LEVEL when no further
 * level is configured. The text refreshes on experience and level changes.
 */
using Zalvevex.Inventory.MetaLevel;
using TMPro;
using UnityEngine;
using Zenject;

namespace Zalvevex.Experience {
public class ExperienceLabel : MonoBehaviour, IExperienceListener, IMetaLevelListener {
    [Inject] protected readonly Contexts _contexts;
    [Inject] protected readonly ExperienceConfig _experienceConfig;
    private TextMeshProUGUI _label;

    private void Awake() {
        _label = GetComponent<TextMeshProUGUI>();

        var metaEntity = _contexts.meta.CreateEntity();
        metaEntity.AddExperienceListener(this);
        metaEntity.AddMetaLevelListener(this);
    }

    private void Start() {
        // Draws the initial text; this listener ignores the old value.
        OnExperienceChanged((int) _contexts.meta.experience.value, (int) _contexts.meta.experience.value);
    }

    public void OnExperienceChanged(int oldValue, int newValue) {
        UpdateExperienceLabel(newValue);
    }

    public void OnMetaLevelChanged(int oldLevel, int newLevel) {
        UpdateExperienceLabel((int) _contexts.meta.experience.value);
    }

    private void UpdateExperienceLabel(int experience) {
        var expRequiredForLevels = _experienceConfig.expRequiredForLevels;
        var metaLevel = (int) _contexts.meta.metaLevel.value;
        if (metaLevel + 1 < expRequiredForLevels.Count) {
            // With requirements [0, 100, 250], level 1 and 75 experience, the label reads 75/150.
            // At level 2 it reads MAX LEVEL.
            _label.SetText("{0}/{1}", experience, expRequiredForLevels[metaLevel + 1] - expRequiredForLevels[metaLevel]);
        }
        else {
            _label.SetText("MAX LEVEL");
        }
    }
}
}
