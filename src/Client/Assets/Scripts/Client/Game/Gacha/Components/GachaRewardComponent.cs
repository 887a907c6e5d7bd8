/*
 * Meta component holding a drawn skin and whether it was newly unlocked.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Gacha {
[Meta]
public class GachaRewardComponent : IComponent {
    public PlayerSkin skin;
    public bool isNew;
}
}
