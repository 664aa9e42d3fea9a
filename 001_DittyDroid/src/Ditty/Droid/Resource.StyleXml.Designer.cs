#pragma warning disable 1591

namespace Ditty.Droid {
	
	
	/// <summary>
	///  Auto-generated class containing compile-time constants from compiled Android resources.
	/// </summary>
	public partial class Resource {
		
        public partial class Style
        {
            
            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style()
            {
            }
        }
		
		public partial class Xml {
			
			// aapt resource value: 0x7f090000
			public const int fileprovider_paths = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int hs__provider_paths = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int network_security_config = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int remote_config_defaults = 2131296259;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
