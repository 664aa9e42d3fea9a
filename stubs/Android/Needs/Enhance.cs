// Stand-in for the Android members the enhance screen and the video engine call that no other stand-in has:
// the external (camera/video) texture target of GLES 1.1 extensions.
namespace Android.Opengl
{
	public static partial class GLES11Ext
	{
		public const int GlTextureExternalOes = 0x8D65;
	}
}
