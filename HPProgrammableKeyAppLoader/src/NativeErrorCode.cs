/*
 * Gives names to native Windows error code numbers.
 */
using System.Windows.Forms;

namespace HPProgrammableKeyAppLoader
{
	internal enum NativeErrorCode
	{
		ERROR_NO_ASSOCIATION = 1155,
		ERROR_CANCELLED = 1223,
		ERROR_FILE_NOT_FOUND = 2,
		ERROR_PATH_NOT_FOUND = 3,
		/// <summary>
		/// The unchecked cast wraps this hex value, which is above int.MaxValue, into a negative
		/// int.
		/// </summary>
		ERROR_CO_E_APPNOTFOUND = unchecked((int)0x800401F5),
	}
}
