using System;

namespace Ditty.Common
{
	public class PopupViewOptionsModel
	{
		public DittyVideo DittyVideoModel { get; set; }

		// Title string.
		public string Title { get; set; } = string.Empty;

		// Options to display line by line.
		public string[] Options { get; set; }

		// Index of option that should display an highlight. 
		// Set this to -1 for no highlight.
		public int HighlightedOptionIndex { get; set; } = -1;

		public bool Cancelable { get; set; }

		// Option to display an arrow below the first option 
		// instead of above the first option.
		public bool ArrowPointingDown { get; set; }
	}
}
