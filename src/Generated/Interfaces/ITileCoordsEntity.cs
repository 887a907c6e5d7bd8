/// <summary>
/// Manages an entity's tile coordinates component, which is set from two integers, x and y.
/// </summary>
public interface ITileCoordsEntity {

    Zalvevex.Board.TileCoordsComponent tileCoords { get; }
    bool hasTileCoords { get; }

    void AddTileCoords(int newX, int newY);
    void ReplaceTileCoords(int newX, int newY);
    void RemoveTileCoords();
}
