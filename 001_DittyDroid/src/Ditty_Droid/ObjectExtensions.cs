/*
 * Wraps arbitrary .NET values in a Java.Lang.Object so they can go where Android expects Java
 * objects, and unwraps them again.
 */
using Android.Runtime;
using Java.Lang;

namespace Ditty_Droid
{
    public class JavaHolder : Java.Lang.Object
    {
        public readonly object Instance;

        public JavaHolder (object instance)
        {
            this.Instance = instance;
        }
    }

    public static class ObjectExtensions
    {
        /// <summary>
        /// A null argument gives the default value, and anything not made by ToJavaObject throws.
        /// The wrapper is disposed in finally, even when the cast fails, so its Java peer is
        /// released after unwrapping.
        /// </summary>
        public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
        {
            if (value == null)
            {
                return default(TObject);
            }

            if (!(value is JavaHolder))
            {
                throw new System.InvalidOperationException (
                    "Unable to convert to .NET object. Only Java.Lang.Object created with .ToJavaObject() can be converted.");
            }

            try
            {
                return (TObject)((JavaHolder)value).Instance;
            }
            finally
            {
                value.Dispose ();
            }
        }


        public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
        {			
            var equals = Object.Equals(value, default(TObject)); // Needed to prevent recursive use of ==
            // Null references give null, but value types are always wrapped; for example,
            // ToJavaObject(0) returns a holder of 0.
            if (equals && !typeof(TObject).IsValueType)
            {
                return null;
            }

			JavaHolder oh = new JavaHolder(value);
            return oh;
        }
    }
} 
