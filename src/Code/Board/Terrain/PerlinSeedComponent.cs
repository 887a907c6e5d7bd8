/*
 * Single meta-wide component holding a two-dimensional seed value.
 */
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Board
{
    [Meta]
    [Unique]
    public class PerlinSeedComponent : Entitas.IComponent
    {
        public Vector2 value;
    }
}
