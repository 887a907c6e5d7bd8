/*
 * Meta component storing the strings from Quest.GenerateQuestParameters, which may be null.
 */
using Entitas;

namespace Zalvevex.Quests
{
    [Meta]
    public class QuestParametersComponent : IComponent
    {
        public string[] parameters;
    }
}
