using Ditty.ViewModel;
using Ditty.Common;

namespace Ditty.Droid
{
	/// <summary>
	/// This class is used to store static variables that need to exist across the life of the app.
	/// 
	/// Locator returns a lazily created reference to the ViewModelLocator.
	/// </summary>
	public static class App
	{
		private static ViewModelLocator locator;
        public static ViewModelLocator Locator
        {
			get
			{
				if (locator == null)
				{
					locator = new ViewModelLocator();
				}

				return locator;
			}
		}
	}
}
