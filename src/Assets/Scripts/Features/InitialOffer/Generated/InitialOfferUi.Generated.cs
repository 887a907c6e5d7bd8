/*
 * UI components: a unique flag set while the offer popup is open, and a reference to a registered
 * offer view.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.InitialOffer
{
 [Ui, Unique]
 public class InitialOfferPopupOpenComponent : IComponent {
 }
 
 [Ui]
 public class InitialOfferViewComponent : IComponent {
     public IInitialOfferView instance;
 }
}
