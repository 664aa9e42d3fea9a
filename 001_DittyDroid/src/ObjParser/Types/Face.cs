/*
 * Parses the corners of an OBJ face line into parallel vertex and texture-vertex index arrays, one
 * entry per corner. The indices are kept as the file gives them.
 */
using System;

namespace ObjParser.Types
{
    /// <summary>
    /// An OBJ "f v/vt/vn ..." line: the 1-based vertex and texture vertex indices of its corners (0: none).
    /// </summary>
    public class Face : IType
    {
        public int[] VertexIndexList { get; private set; }
        public int[] TextureVertexIndexList { get; private set; }

        public void LoadFromStringArray( string[] data )
        {
            if( data.Length < 4 || data[0] != "f" )
                throw new ArgumentException( "Input array must be of the form: f v1/vt1 v2/vt2 v3/vt3 ..." );

            // One slot per corner, because data[0] is the "f" keyword.
            VertexIndexList = new int[data.Length - 1];
            TextureVertexIndexList = new int[data.Length - 1];

            for( int i = 1; i < data.Length; i++ )
            {
                string[] parts = data[i].Split( '/' );
                VertexIndexList[i - 1] = int.Parse( parts[0] );
                // "f 1/4 2/5 3" gives vertices [1,2,3] and texture vertices [4,5,0]. A "v//vn"
                // corner has an empty middle part and keeps 0. A non-numeric part makes int.Parse
                // throw.
                if( parts.Length > 1 && parts[1].Length > 0 )
                    TextureVertexIndexList[i - 1] = int.Parse( parts[1] );
            }
        }
    }
}
