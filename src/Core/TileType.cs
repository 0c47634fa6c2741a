/*
 * Tile kinds; Wall is the default, and every kind after Floor counts as an item.
 */
namespace Core {
	public enum TileType {
		Wall,
		Floor,
		Start,
		Finish,
		Chest,
		Coin
	}
}
