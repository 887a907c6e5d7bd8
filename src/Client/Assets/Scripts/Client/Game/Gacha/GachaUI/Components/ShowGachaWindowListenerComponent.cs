/*
 * UI component holding a listener that is told to show the gacha window.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Gacha.Ui {
[Ui]
public class ShowGachaWindowListenerComponent : IComponent {
    public IShowGachaWindowListener listener;
}
}
