/*
 * Six shader kinds; the last three are Plain variants of the first three, in the same order.
 */
namespace Ditty.ViewModel
{
	public enum ShaderTypes
	{
		Solid,
		Sdf,
		Texture,
		SolidPlain,
		SdfPlain,
		TexturePlain
	}
}
