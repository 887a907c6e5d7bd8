/*
 * Unique meta component holding a single date for the coins ad.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Purchases
{
    [Meta][Unique]
    public class CoinsAdAvailableDateComponent : IComponent
    {
        public DateTime value;
    }
}
