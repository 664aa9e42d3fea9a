/*
 * Registers package-to-type lookups with the Android type manager; both the package list and the
 * lookup table are empty here.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{} /* managedPackages */,
					new Converter <string, Type> [] {
					} /* lookups */
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var managed = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returning early on a missing mapping avoids calling Type.GetType with null.
			if (managed == null) {
				return null;
			}
			return Type.GetType (managed);
		}
	}
}
