using System.Drawing;

namespace unvell.UIControls
{
	/// <summary>
	/// Data item interface for ColoredListBoxBase
	/// </summary>
	public interface IColoredListBoxItem
	{
		/// <summary>
		/// Text foreground color of item
		/// </summary>
		Color TextColor { get; }
		/// <summary>
		/// Text background color of item
		/// </summary>
		Color BackColor { get; }
	}
}
