using System;
using System.Collections.Generic;

namespace Core {
	public class MazeGenerator {
		/// <summary>
		/// Carves a size.X by size.Y maze, indexed [y, x], from the seed and places its items if asked
		/// </summary>
		public Tile[,] GenerateGrid(Vector2 size, MazeType type, int seed, bool placeItems) {
			Random rand = new Random(seed);
			Tile[,] grid = new Tile[size.Y, size.X];
			// Cells are the tiles whose x and y are both even; the tile between two cells is their wall.
			List<Vector2> cells = new List<Vector2>();
			for (int y = 0; y < size.Y; y++) {
				for (int x = 0; x < size.X; x++) {
					grid[y, x] = new Tile { Location = new Vector2(x, y) };
					if (x % 2 == 0 && y % 2 == 0) {
						cells.Add(new Vector2(x, y));
					}
				}
			}

			Vector2 first = cells[rand.Next(cells.Count)];
			Vector2 last = first;
			grid[first.Y, first.X].Type = TileType.Floor;
			List<Vector2> active = new List<Vector2> { first };
			Vector2[] steps = { new Vector2(0, -2), new Vector2(2, 0), new Vector2(0, 2), new Vector2(-2, 0) };
			while (active.Count > 0) {
				int index = type == MazeType.Newest ? active.Count - 1 : type == MazeType.Random ? rand.Next(active.Count) : 0;
				Vector2 cell = active[index];
				List<Vector2> neighbours = new List<Vector2>();
				foreach (Vector2 step in steps) {
					Vector2 next = new Vector2(cell.X + step.X, cell.Y + step.Y);
					if (cells.Contains(next) && grid[next.Y, next.X].Type == TileType.Wall) {
						neighbours.Add(next);
					}
				}
				if (neighbours.Count == 0) {
					active.RemoveAt(index);
					continue;
				}
				last = neighbours[rand.Next(neighbours.Count)];
				grid[last.Y, last.X].Type = TileType.Floor;
				grid[(cell.Y + last.Y) / 2, (cell.X + last.X) / 2].Type = TileType.Floor;
				active.Add(last);
			}

			if (placeItems) {
				// With a single cell the start takes the place of the finish.
				grid[last.Y, last.X].Type = TileType.Finish;
				grid[first.Y, first.X].Type = TileType.Start;
				cells.Remove(first);
				cells.Remove(last);
				TileType[] items = { TileType.Chest, TileType.Coin, TileType.Coin, TileType.Coin };
				for (int i = 0; i < items.Length && cells.Count > 0; i++) {
					int index = rand.Next(cells.Count);
					grid[cells[index].Y, cells[index].X].Type = items[i];
					cells.RemoveAt(index);
				}
			}
			return grid;
		}
	}
}
