/*
 * Receives the DateTime of the last claimed quest when it changes.
 */
using System;

namespace Zalvevex.Quests
{
    public interface ILastQuestClaimedDateListener
    {
        void OnLastQuestClaimedDateChanged(DateTime dateTime);
    }
}
