using System.Runtime.InteropServices;

namespace AppxPackaging
{
    /// <summary>
    /// With an IUnknown-based interface, the vtable order follows declaration order, so these
    /// methods must not be reordered.
    /// </summary>
    [ComImport]
    [Guid("9EB8A55A-F04B-4D0D-808D-686185D4847A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppxManifestApplicationsEnumerator
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IAppxManifestApplication GetCurrent();
        /// <summary>
        /// This returns a BOOL as an int, where any nonzero value means a current item exists.
        /// </summary>
        int GetHasCurrent();
        int MoveNext();
    }

    /// <summary>
    /// One application in a package manifest; no member of it is called here.
    /// </summary>
    [ComImport]
    [Guid("5DA89BF4-3773-46BE-B650-7E744863B7E8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppxManifestApplication
    {
    }

    [ComImport]
    [Guid("4E1BD148-55A0-4480-A3D1-15544710637C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppxManifestReader
    {
        // Nothing here calls the methods before GetApplications; they are declared so that it takes its own vtable slot.
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPackageId();
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetProperties();
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPackageDependencies();
        uint GetCapabilities();
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetResources();
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetDeviceCapabilities();
        ulong GetPrerequisite([MarshalAs(UnmanagedType.LPWStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)]
        IAppxManifestApplicationsEnumerator GetApplications();
    }
}
