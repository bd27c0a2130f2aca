/*
 * Holds a font's family, size and style as separate values that can be changed one at a time.
 * Every constructor ends up setting the same three fields, whether it starts from a Font, another
 * FontInfo, a name or a FontFamilyInfo. Equals compares by case-insensitive name, size and style,
 * so instances built different ways can still be equal.
 */
using System;
using System.Drawing;
using System.Diagnostics;

namespace unvell.Common
{
	/// <summary>
	/// font info data for encapsulation of separated font information,
	/// including name, size and style.
	/// </summary>
	public class FontInfo
	{
		private FontFamilyInfo fontFamilyInfo;

		public FontFamilyInfo FontFamilyInfo
		{
			get { return fontFamilyInfo; }
			set { this.fontFamilyInfo = value; }
		}

		public string Name
		{
			// The name comes from the wrapped FontFamily, not from FontFamilyInfo's alternative
			// names.
			get { return fontFamilyInfo.FontFamily.Name; }
		}

		private float size;

		public float Size
		{
			get { return size; }
			set { this.size = value; }
		}

		private FontStyle style;

		public FontStyle Style
		{
			get { return style; }
			set { style = value; }
		}

		public FontInfo(Font font)
			: this(font.Name, font.Size, font.Style)
		{ }

		public FontInfo(FontInfo proto)
		{
			// The family object is shared with proto rather than duplicated, while size and style
			// are copied by value.
			this.fontFamilyInfo = proto.fontFamilyInfo;
			this.size = proto.size;
			this.style = proto.style;
		}

		public FontInfo(string name, float size, FontStyle style) 
			: this(new FontFamilyInfo(new FontFamily(name)), size, style)
		{ }

		public FontInfo(FontFamilyInfo fontFamily, float size, FontStyle style)
		{
			Debug.Assert(fontFamily != null);
			this.fontFamilyInfo = fontFamily;
			this.size = size;
			this.style = style;
		}

		public override string ToString()
		{
			return Name;
		}

		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is FontInfo)) return false;

			FontInfo fi = (FontInfo)obj;
			// Size is compared exactly, so 10.5 and 10.50001 are not equal.
			return string.Equals(Name, fi.Name, StringComparison.CurrentCultureIgnoreCase)
				&& size == fi.size && style == fi.style;
		}

		public bool Equals(string name, float size, FontStyle fontStyle) 
		{
			return string.Equals(this.Name, name, StringComparison.CurrentCultureIgnoreCase)
				&& this.size == size && this.style == fontStyle;
		}

		public bool Equals(Font font)
		{
			// A null Font counts as unequal rather than causing an error.
			return font == null ? false : Equals(font.Name, font.Size, font.Style);
		}

		public override int GetHashCode()
		{
			// Built from what Equals compares: the name without case, size truncated to int, style.
			return StringComparer.CurrentCultureIgnoreCase.GetHashCode(Name) ^ (int)size ^ (int)style;
		}
	}
}
