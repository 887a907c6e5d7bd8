/*
 * Meta component with a quest flag and an integer value.
 */
namespace Zalvevex.Ads {
    using Entitas;

    [Meta]
    public class DoubleAdSCRewardComponent : IComponent {
        public bool isQuest;
        public int value;
    }
}
