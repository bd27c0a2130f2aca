/*
 * Exposes two read-only properties, each building a new two-element string array on every read.
 */
namespace DevExpress.UserSkins
{
	public class newSkin{
		public newSkin()
		{
		}
		public string[] SkinInfo1
		{
			get
			{
				// Callers may change the returned array without affecting later reads.
				return new string[2] { "My DevExpress DL", "my devexpress dl."};
			}
		}
		public string[] SkinInfo2
		{
			get
			{
				return new string[2] { "My DevExpress PW", "my devexpress pw."};
			}
		}			
	}
}
