namespace unvell.UIControls
{
	/// <summary>
	/// Tab item position of TabControl
	/// </summary>
	public enum TabControlPosition
	{
		/// <summary>
		/// Positioning tab items on top
		/// </summary>
		Top,						
		/// <summary>
		/// Positioning tab items on bottom
		/// </summary>
		Bottom,					
	}
}
