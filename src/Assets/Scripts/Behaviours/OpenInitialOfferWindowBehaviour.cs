/*
 * Hooks the Button on this object so a click calls Show on the assigned reminder; Init throws if
 * that reference was not set before injection.
 */
using System;
using Zalvevex.InitialOffer;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Button))]
    public class OpenInitialOfferWindowBehaviour : MonoBehaviour
    {
        public InitialOfferReminderBehaviour _offer;

        [Inject]
        private void Init()
        {
            if (_offer == null)
            {
                throw new Exception("OpenInitialOfferButton - Missing Window Reference!");
            }

            GetComponent<Button>().onClick.AddListener(_offer.Show);
        }
    }
}
