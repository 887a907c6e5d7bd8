public partial class CoreEntity {

    /// <summary>
    /// Typed read of the tile-coords component, whose x and y fields are ints.
    /// </summary>
    public Zalvevex.Board.TileCoordsComponent tileCoords { get { return (Zalvevex.Board.TileCoordsComponent)GetComponent(CoreComponentsLookup.TileCoords); } }
    public bool hasTileCoords { get { return HasComponent(CoreComponentsLookup.TileCoords); } }

    /// <summary>
    /// Example: AddTileCoords(3, 5) creates a component with x 3 and y 5 and adds it. Negative
    /// values are not rejected.
    /// </summary>
    public void AddTileCoords(int newX, int newY) {
        var index = CoreComponentsLookup.TileCoords;
        var component = CreateComponent<Zalvevex.Board.TileCoordsComponent>(index);
        component.x = newX;
        component.y = newY;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both coordinates must be given again, because a new component replaces the old one rather
    /// than one field being edited.
    /// </summary>
    public void ReplaceTileCoords(int newX, int newY) {
        var index = CoreComponentsLookup.TileCoords;
        var component = CreateComponent<Zalvevex.Board.TileCoordsComponent>(index);
        component.x = newX;
        component.y = newY;
        ReplaceComponent(index, component);
    }

    public void RemoveTileCoords() {
        RemoveComponent(CoreComponentsLookup.TileCoords);
    }
}
