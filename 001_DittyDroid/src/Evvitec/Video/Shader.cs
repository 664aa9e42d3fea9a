/*
 * Compiles and links a GL ES 2.0 program from a vertex and a fragment source under the resource
 * root, then looks up its attribute and uniform locations once. Draw uses those locations to set
 * the matrix, colour and smoothing, binds the shared look-up table to unit 1 and the texture to
 * unit 0 through Texture.Bind, points the attributes at the caller's arrays and draws triangles.
 * Release deletes the program and sets the handle to 0, after which Draw returns at once. The
 * constructor, Draw and Release all need a current GL context.
 */
using Android.Opengl;
using Java.Nio;
using OpenTK;
using OpenTK.Graphics;

namespace Evvitec.Video
{
	/// <summary>
	/// A GL program built from shaders/name.vsh and shaders/name.fsh of the video resources.
	/// Its inputs: aPosition, aTexCoord, uMVPMatrix, uColor, uSmooth, the texture in unit 0 and the filter's look-up table in unit 1.
	/// </summary>
	public class Shader
	{
		/// <summary>
		/// Set to 0 by Release; Draw checks for 0 before touching GL.
		/// </summary>
		int program;
		/// <summary>
		/// GL returns -1 for a name the linked program does not use, so these handles can be -1.
		/// </summary>
		readonly int positionHandle;
		readonly int texCoordHandle;
		readonly int mvpHandle;
		readonly int colorHandle;
		readonly int smoothHandle;
		readonly int lutHandle;

		/// <summary>
		/// The colour look-up table of the filter, in unit 1, for the Lut programs.
		/// </summary>
		public static Texture Lut;

		public Shader(string name)
		{
			// The path has no extension; ".vsh" and ".fsh" are appended for the two stages.
			string path = ServiceManager.Instance.ResourceRoot + "/shaders/" + name;
			int vertexShader = Compile(GLES20.GlVertexShader, ServiceManager.Instance.OpenGLService.LoadASCII(path + ".vsh"));
			int fragmentShader = Compile(GLES20.GlFragmentShader, ServiceManager.Instance.OpenGLService.LoadASCII(path + ".fsh"));

			program = GLES20.GlCreateProgram();
			GLES20.GlAttachShader(program, vertexShader);
			GLES20.GlAttachShader(program, fragmentShader);
			GLES20.GlLinkProgram(program);
			// GL keeps attached shaders alive until their program is deleted, so only the program
			// needs releasing later.
			GLES20.GlDeleteShader(vertexShader);
			GLES20.GlDeleteShader(fragmentShader);

			positionHandle = GLES20.GlGetAttribLocation(program, "aPosition");
			texCoordHandle = GLES20.GlGetAttribLocation(program, "aTexCoord");
			mvpHandle = GLES20.GlGetUniformLocation(program, "uMVPMatrix");
			colorHandle = GLES20.GlGetUniformLocation(program, "uColor");
			smoothHandle = GLES20.GlGetUniformLocation(program, "uSmooth");
			lutHandle = GLES20.GlGetUniformLocation(program, "uLut");
		}

		static int Compile(int type, string source)
		{
			int shader = GLES20.GlCreateShader(type);
			GLES20.GlShaderSource(shader, source);
			GLES20.GlCompileShader(shader);
			return shader;
		}

		public void Release()
		{
			if (program != 0)
			{
				GLES20.GlDeleteProgram(program);
				program = 0;
			}
		}

		/// <summary>
		/// Draws the triangles with this program.
		/// </summary>
		internal void Draw(Matrix4 mvp, Color4 color, float smooth, Texture texture, float[] positions, float[] uvs)
		{
			// An empty position array would draw nothing, so GL is not touched.
			if (program == 0 || positions.Length == 0)
				return;

			GLES20.GlUseProgram(program);
			// The OpenTK fields go in row by row with transpose false; GL reads the 16 floats
			// column by column, so row i of mvp becomes column i in the shader.
			GLES20.GlUniformMatrix4fv(mvpHandle, 1, false, new[]
			{
				mvp.M11, mvp.M12, mvp.M13, mvp.M14,
				mvp.M21, mvp.M22, mvp.M23, mvp.M24,
				mvp.M31, mvp.M32, mvp.M33, mvp.M34,
				mvp.M41, mvp.M42, mvp.M43, mvp.M44
			}, 0);
			GLES20.GlUniform4f(colorHandle, color.R, color.G, color.B, color.A);
			GLES20.GlUniform1f(smoothHandle, smooth);

			// Only programs that declare uLut get the table, and only once Lut has been set.
			if (lutHandle >= 0 && Lut != null)
			{
				// Unit 1 is made active before binding; Texture.Bind then switches back to unit 0,
				// so the texture never replaces the table.
				GLES20.GlActiveTexture(GLES20.GlTexture1);
				GLES20.GlBindTexture(GLES20.GlTexture2d, Lut.mId);
				GLES20.GlUniform1i(lutHandle, 1);
			}

			if (texture != null)
				texture.Bind();

			GLES20.GlEnableVertexAttribArray(positionHandle);
			// Three floats per vertex and two per texture coordinate, tightly packed (stride 0);
			// 18 position floats give 6 vertices and 2 triangles, and uvs then needs at least 12
			// floats.
			GLES20.GlVertexAttribPointer(positionHandle, 3, GLES20.GlFloat, false, 0, FloatBuffer.Wrap(positions));
			GLES20.GlEnableVertexAttribArray(texCoordHandle);
			GLES20.GlVertexAttribPointer(texCoordHandle, 2, GLES20.GlFloat, false, 0, FloatBuffer.Wrap(uvs));
			GLES20.GlDrawArrays(GLES20.GlTriangles, 0, positions.Length / 3);
		}
	}
}
