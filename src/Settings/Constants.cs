/*
 * Holds the program name, per-user registry key, link strings and language folder as static
 * fields.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace SecureDataEraser.Settings
{
	internal class Constants
	{
		public Constants()
		{
		}

		public static string ProgrammName = "Secure Data Eraser";
		public static string myKey = @"Software\BraviRex\Secure Data Eraser\2.0";
		/// <summary>
		/// Opened, or created if absent, under the current user hive when the class is first
		/// touched; Settings hands it to its base.
		/// </summary>
		public static RegistryKey masterKey = Registry.CurrentUser.CreateSubKey(myKey);
		public static string mylink = "www.shredsoft.example";
		public static string orderlink = "www.shredsoft.example/order";
		public static string mysupportlink = "www.shredsoft.example/support";
		public static string feedback = "www.shredsoft.example/testimonials";
		public static string LanguagePath = @"\Languages\";
	}
}
