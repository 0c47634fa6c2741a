namespace Core {
	public class Tile {
		public Vector2 Location { get; set; }
		public TileType Type { get; set; }
	}
}
