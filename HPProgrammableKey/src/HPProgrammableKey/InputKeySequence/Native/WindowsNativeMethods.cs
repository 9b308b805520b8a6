using System;
using System.Runtime.InteropServices;
namespace HPProgrammableKey.InputKeySequence.Native
{
    internal struct HPP_HARDWARE_INPUT
    {
        public uint uMsg;
        public ushort wParamL;
        public ushort wParamH;
    }
    /// <summary>
    /// The field order must match the native INPUT layout, because arrays of this struct go
    /// straight to SendInput.
    /// </summary>
    internal struct HPP_INPUT
    {
        public uint type;
        public HPP_INPUTDATA data;
    }
    /// <summary>
    /// All three members overlap at offset 0, so this struct takes the size of the largest one, the
    /// mouse input.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct HPP_INPUTDATA
    {
        [FieldOffset(0)] public HPP_MOUSE_INPUT mouseData;
        [FieldOffset(0)] public HPP_KEYBOARD_INPUT keyboardData;
        [FieldOffset(0)] public HPP_HARDWARE_INPUT hardwareData;
    }
    [Flags]
    internal enum HPP_KEYBOARD_FLAGS : uint
    {
        /// <summary>
        /// These flag values are passed through dwFlags as is.
        /// </summary>
        ExtendedKey = 0x0001,
        KeyUp = 0x0002,
        Unicode = 0x0004,
        ScanCode = 0x0008
    }
    internal struct HPP_KEYBOARD_INPUT
    {
        public ushort wVk;
        public ushort wScan;
        public uint dwFlags;
        public uint time;
        public IntPtr dwExtraInfo;
    }
    internal struct HPP_MOUSE_INPUT
    {
        public int dx;
        public int dy;
        public uint mouseData;
        public uint dwFlags;
        public uint time;
        public IntPtr dwExtraInfo;
    }

    internal static class NativeFunctions
    {
        /// <summary>
        /// The return value is the number of inputs actually injected. The last argument must be
        /// the managed size of HPP_INPUT.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, EntryPoint = "SendInput")]
        public static extern uint SendInput(uint numberOfInputs, HPP_INPUT[] inputs, int sizeOfInputStructure);

        /// <summary>
        /// This raises the secure attention sequence, which a plain SendInput cannot produce.
        /// </summary>
        [DllImport("sas.dll", EntryPoint = "SendSAS")]
        public static extern void SendSAS(bool val);

        /// <summary>
        /// The high bit (0x8000) of the result is set while the key is held down.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
        public static extern short GetAsyncKeyState(int virtualKey);
    }
}
