/*
 * Generates 100 random 10x10 mazes, scans each grid for start, finish, chest and coin tiles, and
 * writes one semicolon-separated summary line per maze to levelOverview.txt. Main joins the lines
 * with newlines, and Save splits them back to write each one. Only the first level is marked
 * unlocked.
 */
using Core;
using System;
using System.Collections.Generic;
using System.IO;

namespace MazeEditor {
	class Program {
		static void Main(string[] args) {
			Random rand = new Random();
			MazeGenerator mg = new MazeGenerator();
			string result = "";
		
			for (int i = 0; i < 100; i++) {
				Vector2 size = new Vector2(10, 10);
				// The type is 0 to 2 and is cast to MazeType, and the seed lies in [0, 123456).
				int type = rand.Next(3);
				int seed = rand.Next(123456);
			
				Tile[,] grid = mg.GenerateGrid(size, (MazeType)type, seed, true);
			

				List<Vector2> locationsCoins = new List<Vector2>();
				// A location of (-1, -1) is what gets written when that tile type never appears; a
				// later tile of the same type overwrites an earlier one.
				Vector2 locationStart = new Vector2(-1, -1);
				Vector2 locationFinish = new Vector2(-1, -1);
				Vector2 locationChest = new Vector2(-1, -1);
			
				// Dimension 0 is treated as rows (y) and dimension 1 as columns (x).
				for (int y = grid.GetLowerBound(0); y <= grid.GetUpperBound(0); y++) {
					for (int x = grid.GetLowerBound(1); x <= grid.GetUpperBound(1); x++) {
						Tile tile = grid[y, x];
					
						switch (tile.Type) {
							case TileType.Start:
								locationStart = tile.Location;
								break;
							case TileType.Finish:
								locationFinish = tile.Location;
								break;
							case TileType.Chest:
								locationChest = tile.Location;
								break;
							case TileType.Coin:
								locationsCoins.Add(tile.Location);
								break;
						}
					}
				}
			

				result += CreateString(i, size, type, (i == 0), seed, locationStart, locationFinish, locationChest, locationsCoins) + "\n";
			}
		
			// Removes the final newline so Save writes no empty last line.
			result = result.Remove(result.Length - 1);
		
			Save("levelOverview.txt", result);
		}
	
		private static string CreateString(int id, Vector2 size, int type, bool unlocked, int seed, Vector2 locationStart, Vector2 locationFinish, Vector2 locationChest, List<Vector2> locationsCoins) {
			// The trailing semicolon separates the fixed fields from the dash-joined coin list.
			string result = "{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};";

			result = String.Format(result, id, seed, type, unlocked ? 1 : 0, size.X, size.Y, 
				locationStart.X, locationStart.Y, locationFinish.X, 
				locationFinish.Y, locationChest.X, locationChest.Y);

			foreach (Vector2 locationCoin in locationsCoins) {
				result += String.Format("{0}-", locationCoin);
			}

			// Drops the last '-' after the coins; with no coins it drops the final ';' instead.
			result = result.Remove(result.Length - 1);
		
			return result;
		}
	
		/// <summary>
		/// Stores the specified data to a file
		/// </summary>
		/// <param name="path">The full path and filename to store the file to</param>
		/// <param name="data">The data that needs to be stored</param>
		private static void Save(string path, string data) {
			// FileMode.Create replaces any existing file at the path.
			using (FileStream fs = new FileStream(path, FileMode.Create)) {
				using (StreamWriter writer = new StreamWriter(fs)) {
					foreach (string s in data.Split('\n')) {
						writer.WriteLine(s);
					}
				}
			}
		}
	}
}
