namespace Launcher.Properties
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : System.Configuration.ApplicationSettingsBase
	{
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
		public Settings()
		{
		}
		private static Settings defaultInstance = (Settings)System.Configuration.SettingsBase.Synchronized(new Settings());
	}
}
