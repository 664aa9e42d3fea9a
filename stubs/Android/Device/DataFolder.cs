// The stand-in device's data folder for the app (files, databases, shared_prefs): set it before Boot
// to keep the app's data between boots, or to start afresh in a new folder.
using System.IO;

namespace Android.Device
{
	public sealed partial class StandInDevice
	{
		public static string DataFolder {
			get => Android.Content.Context.DataRoot;
			set {
				Directory.CreateDirectory (value);
				Android.Content.Context.DataRoot = value;
			}
		}
	}
}
