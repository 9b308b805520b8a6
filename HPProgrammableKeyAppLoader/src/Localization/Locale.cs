/*
 * Picks the set of user-facing error and notice texts for the current UI language. Each text is a
 * virtual property holding English with a {0} slot for the configured value, and each per-language
 * class overrides these properties. Current builds a fresh instance on every read, so a caller
 * that changes CurrentUICulture sees the new language on its next read.
 */
using System.Globalization;

namespace HPProgrammableKeyAppLoader.Localization
{
	/// <summary>
	/// English texts, the base that each language's Locale overrides; {0} is the configured value.
	/// </summary>
	internal class Locale
	{
		/// <summary>
		/// The Locale of the user's UI language, or the English base for a language without one.
		/// </summary>
		public static Locale Current
		{
			get
			{
				// Only the two-letter code is compared, so "de-DE" and "de-AT" both give the
				// German texts and "fr-FR" falls to the default English base.
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "ar": return new ar.Locale();
					case "bg": return new bg.Locale();
					case "cs": return new cs.Locale();
					case "da": return new da.Locale();
					case "de": return new de.Locale();
					case "el": return new el.Locale();
					case "es": return new es.Locale();
					case "et": return new et.Locale();
					// Languages without a case here get the base class, whose properties keep
					// their English initialisers.
					default: return new Locale();
				}
			}
		}

		/// <summary>
		/// The texts up to ID_INPUT_TEXT_FAILED are format strings, and string.Format puts the
		/// application, path, URL or folder in place of {0}; a message without {0}, like
		/// ID_INPUT_TEXT_FAILED, drops whatever value is passed.
		/// </summary>
		public virtual string ID_CREATE_PROC_FAIL { get; } = "Could not start the application \"{0}\". Remove this application from the Programmable Key configuration list to avoid this notification.";
		public virtual string ID_HP_PK_NOT_FOUND { get; } = "{0} is not installed. Install the app from the Microsoft Store or IXVEVO Downloads.";
		public virtual string ID_WIN32_APP_NOT_FOUND { get; } = "The application \"{0}\" could not be found at its installation location. Remove the application from the Programmable Key configuration list, or install the missing application manually.";
		public virtual string ID_FILE_NOT_FOUND { get; } = "The file \"{0}\" could not be found at its configured location. Update the Programmable Key configuration to correct the path, or remove it from the list.";
		public virtual string ID_WEBSITE_NOT_FOUND { get; } = "The web URL \"{0}\" could not be opened. Update the Programmable Key configuration to correct the web URL, or remove it from the list.";
		public virtual string ID_FOLDER_NOT_FOUND { get; } = "The folder \"{0}\" was not found at the configured location. Update the Programmable Key configuration to the correct path, or remove it from the list.";
		public virtual string ID_INPUT_TEXT_FAILED { get; } = "IXVEVO Programmable Key could not copy the configured text into the foreground window. Update the Programmable Key configuration to avoid this notification.";
		/// <summary>
		/// These last three have no {0}, so formatting a value into them leaves the text unchanged.
		/// </summary>
		public virtual string ID_SYSTEM_INFORMATION { get; } = "System information:";
		public virtual string ID_GENERIC_MESSAGE { get; } = "A problem occurred while running the tasks.";
		public virtual string ID_INPUT_KEYSEQ_TIMEOUT { get; } = "The key sequence timed out because the user kept pressing the key beyond the timeout value.";
	}
}
