/*
 * Internal contract for types loaded from an array of strings.
 */
namespace ObjParser.Types
{
    interface IType
    {
        void LoadFromStringArray( string[] data );
    }
}
