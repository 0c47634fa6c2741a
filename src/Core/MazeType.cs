/*
 * Picks which active cell the generator extends next: newest, random or oldest.
 */
namespace Core {
	public enum MazeType {
		Newest,
		Random,
		Oldest
	}
}
