using System;
using System.Windows.Forms;
using HPPKAppLoaderAction;
using HPProgrammableKeyAppLoader.Localization;

namespace HPProgrammableKeyAppLoader
{
	internal static class Program
	{
		/// <summary>
		/// Runs the actions of the ConfigFile named by the first argument, in order, and shows each
		/// failure's message in the user's language; the next action still runs.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Locale locale = Locale.Current;
			ConfigFile configFile;
			try
			{
				configFile = ConfigFile.Load(args[0]);
			}
			catch (Exception exception)
			{
				MessageBox.Show(locale.ID_GENERIC_MESSAGE + Environment.NewLine + Environment.NewLine + locale.ID_SYSTEM_INFORMATION + Environment.NewLine + exception.Message);
				return;
			}

			foreach (ConfigFile.KeyAction action in configFile.Actions)
			{
				string message = ActionRunner.Run(action, locale);
				if (message != null)
				{
					MessageBox.Show(message);
				}
			}
		}
	}
}
