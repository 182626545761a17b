/*
 * Looks up resource strings and retries with a fixed en-GB culture when the requested culture
 * gives nothing.
 */
using System.Resources;
using System.Reflection;
namespace Resources
{
	public class OtherDefaultCultureResourceManager : ResourceManager {
		public readonly System.Globalization.CultureInfo DefaultCultureInfo;

		public OtherDefaultCultureResourceManager(string baseName, Assembly assembly)
		   : base(baseName, assembly) {
			DefaultCultureInfo = new System.Globalization.CultureInfo("en-GB");
		}

		public override string GetString(string name, System.Globalization.CultureInfo culture) {
			string result = base.GetString(name, culture);
			// A null or empty string both count as missing, so an empty translation also falls
			// back.
			if (result == null || result == string.Empty) {
				// The fallback result is returned as is, even if null or empty.
				result = base.GetString(name, DefaultCultureInfo);
			}
			return result;
		}
	}
}
