/*
 * One grid square with its own location; a new tile's Type defaults to Wall.
 */
namespace Core {
	public class Tile {
		public Vector2 Location;
		public TileType Type;
	}
}
