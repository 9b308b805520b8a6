using System;
using System.ComponentModel;
using System.Diagnostics;
using HPProgrammableKey.InputKeySequence;
using HPProgrammableKeyAppLoader;
using HPProgrammableKeyAppLoader.Localization;

namespace HPPKAppLoaderAction
{
	/// <summary>
	/// Runs one configured action, and gives the message to show when it fails.
	/// </summary>
	internal static class ActionRunner
	{
		/// <summary>
		/// Application, File, Website, Folder and Protocol start the value through the shell;
		/// InputText types it into the foreground window; None does nothing.
		/// </summary>
		/// <returns>The message to show, or null where the action ran or the user cancelled it.</returns>
		public static string Run(ConfigFile.KeyAction action, Locale locale)
		{
			try
			{
				switch (action.Type)
				{
					case ActionType.None:
						break;
					case ActionType.InputText:
						new KeyboardInputGenerator().WaitForPriorKeyRelease().ExecuteKeySequence(action.Value);
						break;
					default:
						Process.Start(new ProcessStartInfo(action.Value) { UseShellExecute = true });
						break;
				}
				return null;
			}
			catch (Exception exception)
			{
				return GetFailureMessage(action, exception, locale);
			}
		}

		/// <summary>
		/// Chooses the failure's text by its Win32 error code, then by the action's type.
		/// </summary>
		/// <returns>The text with {0} set to the action's value, or null for ERROR_CANCELLED.</returns>
		public static string GetFailureMessage(ConfigFile.KeyAction action, Exception exception, Locale locale)
		{
			var errorCode = (NativeErrorCode)((exception as Win32Exception)?.NativeErrorCode ?? 0);
			string text;
			if (errorCode == NativeErrorCode.ERROR_CANCELLED)
			{
				return null;
			}
			else if (errorCode == NativeErrorCode.ERROR_NO_ASSOCIATION || errorCode == NativeErrorCode.ERROR_CO_E_APPNOTFOUND)
			{
				text = locale.ID_HP_PK_NOT_FOUND;
			}
			else
			{
				switch (action.Type)
				{
					case ActionType.Application:
						text = (errorCode == NativeErrorCode.ERROR_FILE_NOT_FOUND || errorCode == NativeErrorCode.ERROR_PATH_NOT_FOUND)
							? locale.ID_WIN32_APP_NOT_FOUND : locale.ID_CREATE_PROC_FAIL;
						break;
					case ActionType.File:
						text = locale.ID_FILE_NOT_FOUND;
						break;
					case ActionType.Folder:
						text = locale.ID_FOLDER_NOT_FOUND;
						break;
					case ActionType.Website:
						text = locale.ID_WEBSITE_NOT_FOUND;
						break;
					case ActionType.Protocol:
						text = locale.ID_HP_PK_NOT_FOUND;
						break;
					case ActionType.InputText:
						text = (exception is TimeoutException) ? locale.ID_INPUT_KEYSEQ_TIMEOUT : locale.ID_INPUT_TEXT_FAILED;
						break;
					default:
						text = locale.ID_GENERIC_MESSAGE;
						break;
				}
			}
			return string.Format(text, action.Value);
		}
	}
}
