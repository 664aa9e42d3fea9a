/*
 * Three vertical positions: Top is zero, Middle one, Bottom two.
 */
namespace Ditty.Common.Enums
{
	public enum VerticalPosition
	{
		Top, 
		Middle,
		Bottom
	}

}
