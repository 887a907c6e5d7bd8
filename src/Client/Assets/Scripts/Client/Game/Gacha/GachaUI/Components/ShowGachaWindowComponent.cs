/*
 * Unique UI flag; setting it tells listeners to show the gacha window.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Gacha.Ui;

namespace Zalvevex.Gacha.Ui {
[Ui]
[Unique]
public class ShowGachaWindowComponent : IComponent {
}
}
