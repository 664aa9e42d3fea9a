namespace Ditty.SAL.Giphy.Objects
{
	/// <summary>
	/// The "pagination" part of a Giphy search answer.
	/// </summary>
	public class Pagination
	{
	}
}
