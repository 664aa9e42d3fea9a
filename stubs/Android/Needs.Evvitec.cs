// Stand-in for the members of Android.Opengl.GLES20 and Java.Nio.FloatBuffer that the Evvitec video engine
// calls (shaders, textures, stencil masks, drawing). GL here only accepts the calls: names are handed out, nothing is drawn.
using System.Threading;

namespace Android.Opengl
{
	public static partial class GLES20
	{
		public const int GlTriangles = 0x0004;
		public const int GlNotequal = 0x0205;
		public const int GlEqual = 0x0202;
		public const int GlAlways = 0x0207;
		public const int GlStencilTest = 0x0B90;
		public const int GlKeep = 0x1E00;
		public const int GlReplace = 0x1E01;
		public const int GlFloat = 0x1406;
		public const int GlLinear = 0x2601;
		public const int GlTextureMagFilter = 0x2800;
		public const int GlTextureMinFilter = 0x2801;
		public const int GlTextureWrapS = 0x2802;
		public const int GlTextureWrapT = 0x2803;
		public const int GlClampToEdge = 0x812F;
		public const int GlTexture0 = 0x84C0;
		public const int GlFragmentShader = 0x8B30;
		public const int GlVertexShader = 0x8B31;

		static int lastName;

		static int NewName () => Interlocked.Increment (ref lastName);

		public static int GlCreateShader (int type) => NewName ();
		public static void GlShaderSource (int shader, string @string) { }
		public static void GlCompileShader (int shader) { }
		public static void GlDeleteShader (int shader) { }
		public static int GlCreateProgram () => NewName ();
		public static void GlAttachShader (int program, int shader) { }
		public static void GlLinkProgram (int program) { }
		public static void GlUseProgram (int program) { }
		public static void GlDeleteProgram (int program) { }
		public static int GlGetAttribLocation (int program, string name) => 0;
		public static int GlGetUniformLocation (int program, string name) => 0;
		public static void GlUniformMatrix4fv (int location, int count, bool transpose, float [] value, int offset) { }
		public static void GlUniform4f (int location, float x, float y, float z, float w) { }
		public static void GlUniform1f (int location, float x) { }
		public static void GlEnableVertexAttribArray (int index) { }
		public static void GlVertexAttribPointer (int indx, int size, int type, bool normalized, int stride, Java.Nio.FloatBuffer ptr) { }
		public static void GlDrawArrays (int mode, int first, int count) { }
		public static void GlEnable (int cap) { }
		public static void GlDisable (int cap) { }
		public static void GlStencilFunc (int func, int @ref, int mask) { }
		public static void GlStencilOp (int fail, int zfail, int zpass) { }

		public static void GlGenTextures (int n, int [] textures, int offset)
		{
			for (int i = 0; i < n; i++)
				textures [offset + i] = NewName ();
		}

		public static void GlBindTexture (int target, int texture) { }
		public static void GlActiveTexture (int texture) { }
		public static void GlTexParameteri (int target, int pname, int param) { }
		public static void GlDeleteTextures (int n, int [] textures, int offset) { }
	}
}

namespace Java.Nio
{
	public partial class FloatBuffer
	{
		readonly float [] array;
		FloatBuffer (float [] array) { this.array = array; }
		public static FloatBuffer Wrap (float [] array) => new FloatBuffer (array);
	}
}
