using System.Runtime.InteropServices;

namespace Shell
{
    /// <summary>
    /// The two halves make up one 64-bit value, (high &lt;&lt; 32) | low. For example, high 1 and
    /// low 0 give 4294967296.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("50A7E9B1-70EF-11D1-B75A-00A0C90564FE", "Shell._FILETIME")]
    public struct _FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }

    /// <summary>
    /// Pack = 4 keeps the layout in line with the native definition.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("50A7E9B1-70EF-11D1-B75A-00A0C90564FE", "Shell._RemotableHandle")]
    public struct _RemotableHandle
    {
        public int fContext;
        public __MIDL_IWinTypes_0009 u;
    }

    /// <summary>
    /// Both fields share one 4-byte slot, and only one of them is meaningful at a time.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 4, Size = 4)]
    [TypeIdentifier("50A7E9B1-70EF-11D1-B75A-00A0C90564FE", "Shell.__MIDL_IWinTypes_0009")]
    public struct __MIDL_IWinTypes_0009
    {
        [FieldOffset(0)]
        public int hInproc;
        [FieldOffset(0)]
        public int hRemote;
    }
}
