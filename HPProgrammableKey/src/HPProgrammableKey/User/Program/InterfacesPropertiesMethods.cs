using System.Runtime.InteropServices;

namespace HPProgrammableKey.User.Program
{
    [ComVisible(true)]
    [Guid("6D758ED8-31A1-4DAA-A94F-46202AECC035")]
    public interface IAppCollection
    {
        /// <summary>
        /// The result comes back as one string, and the icons go under iconFolderPath.
        /// </summary>
        string GetAllAppInfo(string iconFolderPath);
    }

    [ComVisible(true)]
    [Guid("E1676467-6DB4-4339-AC9F-BA2F30A8E2D3")]
    public interface IStringCollection
    {
        int Count { get; }

        string Get(int index);
    }
}
