namespace Ditty.Common.OpenGL
{
	/// <summary>
	/// A filter effect that the share screen's pager offers, by the name it shows.
	/// </summary>
	public class FEOType
	{
		public string Name { get; set; }
	}
}
