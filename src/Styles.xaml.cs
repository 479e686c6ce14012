using System.Drawing.Text;
using System.Windows;
using System.Windows.Media;

namespace Siemens.Common.UI
{
	/// <summary>
	/// Resourcedictionary containing Application-wide used styles.
	/// </summary>
	public partial class Styles : ResourceDictionary
	{
		/// <summary>
		/// Default constructor. Load component and add resources, depending
		/// on installed fonts in system.
		/// </summary>
		public Styles()
		{
            //load the component
            InitializeComponent();

			//check for Siemens sans true type font; if installed add it as resource
			string fontSiemens = "siemens sans";
			// When the font is missing, the CCFontFamily key is not added at all.
			if (Styles.IsFontInstalled(fontSiemens))
			{
				this.Add("CCFontFamily", new FontFamily(fontSiemens));
			}
		}

		/// <summary>
		/// Checks whether a given font is installed.
		/// </summary>
		/// <param name="fontName">Name of the font to check.</param>
		/// <returns><code>true</code> if font is installed, otherwise <code>false</code>.</returns>
		private static bool IsFontInstalled(string fontName)
		{
			// The installed families are listed through GDI+ each time a Styles instance is built.
			using (InstalledFontCollection installedFontCollection = new InstalledFontCollection())
			{
				foreach (System.Drawing.FontFamily fontFamily in installedFontCollection.Families)
				{
					// Case-insensitive whole-name match, so "Siemens Sans" matches but "Siemens Sans
					// Black" does not.
					if (string.Compare(fontFamily.Name, fontName, true) == 0)
					{
						return true;
					}
				}
			}

			return false;
		}
	}
}
