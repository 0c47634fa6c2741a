namespace Core {
	public struct Vector2 {
		public int X;
		public int Y;

		/// <summary>
		/// Creates a vector of the specified x and y
		/// </summary>
		public Vector2(int x, int y) {
			X = x;
			Y = y;
		}

		/// <summary>
		/// Returns the vector as "x,y"
		/// </summary>
		public override string ToString() {
			return X + "," + Y;
		}
	}
}
