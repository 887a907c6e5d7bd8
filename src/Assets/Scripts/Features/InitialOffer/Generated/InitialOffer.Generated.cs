/*
 * Meta components for an initial offer: the shop item on offer, whether its reminder popup has
 * already opened, and when the offer expires.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Purchases;

namespace Zalvevex.InitialOffer
{
 [Meta]
 public class ActiveInitialOfferComponent : IComponent {
     public InitialOfferShopItem value;
 }
 
 [Meta]
 public class HasBeenShownComponent : IComponent {
     public Boolean value;
 }
 
 [Meta]
 public class InitialOfferExpirationTimeComponent : IComponent {
     public DateTime value;
 }
}
