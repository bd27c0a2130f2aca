/*
 * Pairs a FontFamily with alternative names, keeping the family's own name as CultureName.
 */
using System.Drawing;

using System;
using System.Linq;

namespace unvell.Common
{
	/// <summary>
	/// encapsulate for font family
	/// </summary>
	public class FontFamilyInfo
	{
		private string[] names;

		public string[] Names
		{
			get { return this.names; }
		}

		public FontFamily FontFamily
		{
			get;
			private set;
		}

		public FontFamilyInfo(FontFamily fontFamily, params string[] names)
		{
			this.FontFamily = fontFamily;
			this.cultureName = fontFamily.Name;
			this.names = names;
		}

		private string cultureName;

		public string CultureName
		{
			get { return cultureName; }
		}

		public bool IsFamilyName(string name)
		{
			// A null array matches every query, but an empty one, which params gives when no names
			// are passed, matches none.
			return names == null ? true : names.Any(n => n.StartsWith(name, StringComparison.CurrentCultureIgnoreCase));
		}

		public override string ToString()
		{
			return this.cultureName;
		}
	}
}
