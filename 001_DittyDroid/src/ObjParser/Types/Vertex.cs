/*
 * Reads x, y and z from an OBJ vertex line, culture-independently; any values after z are ignored.
 */
using System;
using System.Globalization;

namespace ObjParser.Types
{
    /// <summary>
    /// An OBJ "v x y z" line.
    /// </summary>
    public class Vertex : IType
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public void LoadFromStringArray( string[] data )
        {
            if( data.Length < 4 || data[0] != "v" )
                throw new ArgumentException( "Input array must be of the form: v x y z" );

            // The invariant culture keeps "1.5" from failing or misreading under a locale whose
            // decimal separator is a comma.
            X = float.Parse( data[1], CultureInfo.InvariantCulture );
            Y = float.Parse( data[2], CultureInfo.InvariantCulture );
            Z = float.Parse( data[3], CultureInfo.InvariantCulture );
        }
    }
}
