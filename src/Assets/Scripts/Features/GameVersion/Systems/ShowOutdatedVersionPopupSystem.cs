/*
 * Shows a native popup once the game version entity reports an unsupported version, with localized
 * title, message and button text. When the popup completes, the handler quits the app, opens this
 * app's store page by its identifier and unsubscribes itself.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Zenject;

namespace Zalvevex.GameVersion
{
    public class ShowOutdatedVersionPopupSystem : ReactiveSystem<MetaEntity>
    {
        [Inject]
        private readonly Common.LocalizationService _localizationService;
        
        public ShowOutdatedVersionPopupSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            // Fires only when the entity has both components, so it waits for the supported flag
            // that is added during version initialization.
            return context.CreateCollector(MetaMatcher.AllOf(MetaMatcher.GameVersion, MetaMatcher.IsGameVersionSupported));
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasGameVersion && entity.hasIsGameVersionSupported && !entity.isGameVersionSupported.value;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // GameVersion is unique, so the filtered list holds that one entity.
            var entity = entities[0];
            ShowVersionOutdatedPopup(entity.gameVersion.value, entity.newestVersion.value);
        }
        
        private void ShowVersionOutdatedPopup(string currentVersion, string supportedVersion)
        {
            // Subscribing before the message is created means the handler is already in place when
            // the popup completes.
            AndroidMessage.onMessagePopupComplete += OnUpdateClick;
            new NativeMessage(
                _localizationService.GetLocalizedText("OUTDATED_VERSION_POPUP_TITLE"),
                _localizationService.GetLocalizedText("OUTDATED_VERSION_POPUP_MESSAGE"),
                _localizationService.GetLocalizedText("OUTDATED_VERSION_POPUP_BUTTON")
            );
        }
        
        private void OnUpdateClick(MessageState state)
        {
            Application.Quit();
            Application.OpenURL("market://details?id=" + Application.identifier);
            AndroidMessage.onMessagePopupComplete -= OnUpdateClick;
        }
    }
}
