namespace unvell.UIControls
{
	/// <summary>
	/// Border painting and computing style for tab
	/// </summary>
	public enum TabBorderStyle
	{
		/// <summary>
		/// Draw rectangle border on bottom of control, 
		/// and also draw a shadow for each tab item.
		/// </summary>
		RectShadow,
		/// <summary>
		/// Draw split tab borders, and use rounded corner style for each tab item
		/// </summary>
		SplitRouned,
		/// <summary>
		/// Border painting is disabled.
		/// </summary>
		NoBorder
	}
}
