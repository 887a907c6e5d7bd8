/*
 * Unique meta component holding the one date tied to free coins.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Purchases
{
    [Meta]
    [Unique]
    public class FreeCoinsAvailableDateComponent : IComponent
    {
        public DateTime value;
    }
}
