/*
 * Reminder view for the active initial offer. It registers itself in the UI context so the show
 * and hide systems can reach it, shows a countdown to the offer's expiration, and opens the offer
 * popup by itself the first time an offer is shown.
 */
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.InitialOffer;
using Zalvevex.Purchases;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.InitialOffer
{
    public class InitialOfferReminderBehaviour : MonoBehaviour, IInitialOfferView
    {
        public Counter counter;
        public Window window;

        public Button button;
        public Window popup;

        [Inject]
        private readonly Contexts _conetxts;

        private MetaEntity _offerEntity;

        [Inject]
        private void Inject()
        {
            _conetxts.ui.CreateEntity().AddInitialOfferView(this);
        }

        private void Start()
        {
            popup.Close();
            Hide();
        }

        public void Show()
        {
            // Shows the last offer passed to Show(MetaEntity) again, but only while that entity
            // still has both offer components.
            if(_offerEntity != null && _offerEntity.hasActiveInitialOffer && _offerEntity.hasInitialOfferExpirationTime)
                Show(_offerEntity);
        }

        public void Show(MetaEntity entity)
        {
            button.interactable = true;
            _offerEntity = entity;
            counter.Set(entity.initialOfferExpirationTime.value, true);
            window.Open();

            if (_offerEntity.hasHasBeenShown && !_offerEntity.hasBeenShown.value)
            {
                _offerEntity.ReplaceHasBeenShown(true);
                popup.Open();
            }

        }

        public void Hide()
        {
            button.interactable = false;
            window.Close();
        }

        public void OnClick()
        {
            popup.Open();
        }
    }
}
