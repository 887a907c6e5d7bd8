/*
 * Implementers receive a DateTime through one callback whenever the quests-visible date changes.
 */
using System;

namespace Zalvevex.Quests
{
    public interface ILastTimeQuestsVisibleDateListener
    {
        void OnLastTimeQuestsVisibleDateChanged(DateTime dateTime);
    }
}
