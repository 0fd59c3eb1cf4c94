/*
 * Keeps program options in a SettingsBase subclass bound to the per-user key from Constants,
 * alongside static registration and shredding state; constructing one publishes the instance
 * through the static settings field before base setup runs.
 */
using Microsoft.Win32;
using CommonLibrary;

namespace SecureDataEraser.Settings
{
	public class Settings:CommonLibrary.SettingsBase
	{
		public static Settings settings = null;

		public static Shredder.ShredMethod SelectedAlgo = Shredder.ShredMethod.Simple;

		public static string Price = "29.95$";
		/// <summary>
		/// 65536 equals 64 × 1024.
		/// </summary>
		public static long Limitation = 65536;//file size limitation for unregistred software
		public static bool EDTRegistred=false;
		public static bool NORREMEXRegistred=false;
		public static string RegName="Unregistred";
		public static int Quantity=0;
		public const string HelpFile="SecureDataEraser.chm";
		
		public const string productcode="SDER";
		public Settings()
		{
			registryKey=Constants.masterKey;
			// Set before Create so anything reached from it already finds this instance;
			// constructing another Settings replaces the reference.
			Settings.settings=this;
			base.Create();	
		}
		[System.ComponentModel.DefaultValue("english.lng")]
		public string pLanguage
		{
			get{return language;}
			set{language=value;}
		}
		string language;
		[System.ComponentModel.DefaultValue(true)]
		public bool ShowSplash
		{
			get{return showSplash;}
			set{showSplash=value;}
		}
		bool showSplash;
		[System.ComponentModel.DefaultValue(true)]
		public bool ConfirmShutDown
		{
			get{return confirmShutDown ;}
			set{confirmShutDown=value;}
		}
		bool confirmShutDown;
		[System.ComponentModel.DefaultValue(true)]
		public bool IsFirstStart
		{
			get{return isFirstStart ;}
			set{isFirstStart=value;}
		}
		bool isFirstStart;
	}
}
