using System.Drawing;
using System.Windows.Forms;
namespace unvell.UIControls {
	public enum ColorPickMode
	{
		/// <summary>
		/// 设置控件背景颜色
		/// </summary>
		Background,

		/// <summary>
		/// 设置控件边线颜色
		/// </summary>
		Outline,

		/// <summary>
		/// 设置控件文字颜色
		/// </summary>
		Font,

		/// <summary>
		/// 设置控件文字背景颜色
		/// </summary>
		FontBackground,

		None,
	}
}
