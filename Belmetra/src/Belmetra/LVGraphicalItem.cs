namespace Belmetra
{
	/// <summary>
	/// A list row that draws a bar per column: its figure for the column's tag.
	/// </summary>
	public interface LVGraphicalItem
	{
		int GetWidth(object col);
	}
}
