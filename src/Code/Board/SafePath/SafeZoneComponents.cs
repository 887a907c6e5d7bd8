/*
 * Flag components on tiles that mark them as accessible or on a valid path.
 */
namespace Zalvevex.Board
{
    [Tiles]
    public class AccesibleComponent : Entitas.IComponent
    {
    }

    [Tiles]
    public class ValidPathComponent : Entitas.IComponent
    {
    }
}
