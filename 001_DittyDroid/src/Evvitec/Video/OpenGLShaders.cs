/*
 * Holds the eight shared shader programs in static fields so scene objects can reference them.
 * Init loads each program by name and must run before anything uses a shader, such as the
 * background plane built with SolidLut. Dispose assumes Init has run, since it calls Release on
 * every field before clearing it.
 */
using OpenTK.Graphics.ES20;
using Color = OpenTK.Graphics.Color4;
using Ditty;

namespace Evvitec.Video
{
    public static class OpenGLShaders
    {
        public static Shader Solid;
        public static Shader SolidLut;
        public static Shader Texture;
        public static Shader TextureLut;
        public static Shader TextureDiscard;
        public static Shader Sdf;
        public static Shader SdfLut;
        public static Shader SdfDiscard;

        public static void Init()
        {
            Solid = new Shader("solid");
            SolidLut = new Shader("solidLut");
            Texture = new Shader("texture");
            TextureLut = new Shader("textureLut");
            TextureDiscard = new Shader("textureDiscard");
            Sdf = new Shader("sdf");
            SdfLut = new Shader("sdfLut");
            SdfDiscard = new Shader("sdfDiscard");
        }

        public static void Dispose()
        {
            Solid.Release();
            SolidLut.Release();
            Texture.Release();
            TextureLut.Release();
            TextureDiscard.Release();
            Sdf.Release();
            SdfLut.Release();
            SdfDiscard.Release();

            // Fields are cleared only after every Release, and a later Init fills them with fresh
            // shaders.
            Solid = null;
            SolidLut = null;
            Texture = null;
            TextureLut = null;
            TextureDiscard = null;
            Sdf = null;
            SdfLut = null;
            SdfDiscard = null;
        }
    }
}
