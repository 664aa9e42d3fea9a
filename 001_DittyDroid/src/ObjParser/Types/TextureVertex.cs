/*
 * Reads the u and v of an OBJ texture line; any further value is ignored.
 */
using System;
using System.Globalization;

namespace ObjParser.Types
{
    /// <summary>
    /// An OBJ "vt u v" line.
    /// </summary>
    public class TextureVertex : IType
    {
        public float X { get; set; }
        public float Y { get; set; }

        public void LoadFromStringArray( string[] data )
        {
            if( data.Length < 3 || data[0] != "vt" )
                throw new ArgumentException( "Input array must be of the form: vt u v" );

            // The invariant culture makes "0.5" parse the same on devices whose locale uses a
            // decimal comma.
            X = float.Parse( data[1], CultureInfo.InvariantCulture );
            Y = float.Parse( data[2], CultureInfo.InvariantCulture );
        }
    }
}
