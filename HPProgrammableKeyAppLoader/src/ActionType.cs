/*
 * Enumerates the action kinds; None comes first, so it is zero and the default value.
 */
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using static HPProgrammableKeyAppLoader.ConfigFile;
using HPProgrammableKey.InputKeySequence;
using HPPKAppLoaderAction;

namespace HPProgrammableKeyAppLoader
{
	internal enum ActionType
	{
		None,
		Application,
		File,
		Website,
		InputText,
		Folder,
		Protocol
	}
}
