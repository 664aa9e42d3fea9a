namespace Ditty.SAL.Giphy.Objects
{
	/// <summary>
	/// The "meta" part of a Giphy answer.
	/// </summary>
	public class Meta
	{
	}
}
