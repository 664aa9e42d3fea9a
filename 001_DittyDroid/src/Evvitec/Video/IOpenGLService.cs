/*
 * Contract for texture loading and file access. LoadTexture has three overloads: two report
 * success with a bool and one returns an int.
 */
using System;
using System.IO;

namespace Evvitec.Video
{
    public interface IOpenGLService
    {
        Boolean LoadTexture( String path, Int32 id );
        Boolean LoadTexture( String path, Int32 id, Int32 sampleSize );
        void TexImage2D( Int32 width, Int32 height );

        Stream Open( String path );

        String LoadASCII( String path );

        int LoadTexture( String filename );

        bool CheckUpdateTexture( int id );

        /// <summary>
        /// Fills the float array supplied by the caller instead of returning a matrix.
        /// </summary>
        void GetTextureMatrix( int id, float[] matrix );
    }
}
