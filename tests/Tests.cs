/*
 * Tests that the program's entry point writes a level overview matching the generator's output,
 * and that each maze type carves a reproducible, connected maze with its items.
 */
using Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace MazeEditor.Tests {
	public class Tests {
		/// <summary>
		/// The program replaces levelOverview.txt with 100 levels and their items
		/// </summary>
		[Fact]
		public void ProgramWritesTheLevelOverview() {
			Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
			// The 200 blank lines show that the file is replaced, not appended to.
			File.WriteAllText("levelOverview.txt", new string('\n', 200));
			typeof(Tile).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
			string[] lines = File.ReadAllLines("levelOverview.txt");
			Assert.Equal(100, lines.Length);
			for (int i = 0; i < 100; i++) {
				string[] parts = lines[i].Split(';');
				// The second and third fields are the seed and type; items are sorted by kind, so
				// Start, Finish and Chest come before the coins.
				Tile[] items = new MazeGenerator().GenerateGrid(new Vector2(10, 10), (MazeType)int.Parse(parts[2]), int.Parse(parts[1]), true).Cast<Tile>().Where(t => t.Type > TileType.Floor).OrderBy(t => t.Type).ToArray();
				// Only the first level has 1 in the fourth field; coins are joined by dashes.
				Assert.Equal($"{i};{parts[1]};{parts[2]};{(i == 0 ? 1 : 0)};10;10;" + string.Join(";", items.Take(3).Select(t => t.Location.X + ";" + t.Location.Y)) + ";" + string.Join("-", items.Skip(3).Select(t => t.Location.X + "," + t.Location.Y)), lines[i]);
			}
		}

		/// <summary>
		/// Each type carves one maze a seed, with the items that fit
		/// </summary>
		[Theory]
		[InlineData(MazeType.Newest)]
		[InlineData(MazeType.Random)]
		[InlineData(MazeType.Oldest)]
		public void GeneratorCarvesAMazeWithItsItems(MazeType type) {
			MazeGenerator generator = new MazeGenerator();
			Tile[] tiles = generator.GenerateGrid(new Vector2(7, 5), type, 42, true).Cast<Tile>().ToArray();
			// The same seed gives the same tiles.
			Assert.Equal(tiles.Select(t => t.Type), generator.GenerateGrid(new Vector2(7, 5), type, 42, true).Cast<Tile>().Select(t => t.Type));
			Assert.Equal("Start Finish Chest Coin Coin Coin", string.Join(" ", tiles.Select(t => t.Type).Where(k => k > TileType.Floor).Order()));
			// 12 cells and 11 passages, all reached from the start.
			List<Tile> reached = tiles.Where(t => t.Type == TileType.Start).ToList();
			for (int i = 0; i < reached.Count; i++) {
				// The reached list grows as it is walked, so the loop visits each newly found
				// neighbour in turn.
				reached.AddRange(tiles.Where(t => t.Type != TileType.Wall && !reached.Contains(t) && Math.Abs(t.Location.X - reached[i].Location.X) + Math.Abs(t.Location.Y - reached[i].Location.Y) == 1));
			}
			Assert.Equal(23, reached.Count);
			// Equal counts mean every open tile is reachable.
			Assert.Equal(23, tiles.Count(t => t.Type != TileType.Wall));
			Assert.DoesNotContain(generator.GenerateGrid(new Vector2(7, 5), type, 42, false).Cast<Tile>(), t => t.Type > TileType.Floor);
			// A 1 by 1 grid has one cell, so Start overwrites Finish.
			Assert.Equal(TileType.Start, generator.GenerateGrid(new Vector2(1, 1), type, 42, true)[0, 0].Type);
		}
	}
}
