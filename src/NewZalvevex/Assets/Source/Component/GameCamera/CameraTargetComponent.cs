/*
 * Unique data-less core flag marking the entity the camera target systems move.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.GameCamera
{
    [Core, Unique]
    public class CameraTargetComponent : IComponent { }
}
