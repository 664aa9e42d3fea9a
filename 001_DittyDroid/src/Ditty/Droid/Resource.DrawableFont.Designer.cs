#pragma warning disable 1591

namespace Ditty.Droid {
	
	public partial class Resource {
		
		public partial class Drawable {
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable() {
			}
		}
		
		public partial class Font {
			// aapt resource value: 0x7f040000
			public const int NotoColorEmoji = 2130968576;
			
			static Font() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Font() {
			}
		}
	}
}
#pragma warning restore 1591
