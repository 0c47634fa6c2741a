namespace Core {
	/// <summary>
	/// Which active cell the carving goes on from next
	/// </summary>
	public enum MazeType {
		Newest,
		Random,
		Oldest
	}
}
