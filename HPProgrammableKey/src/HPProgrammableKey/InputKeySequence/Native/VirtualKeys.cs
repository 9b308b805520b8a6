namespace HPProgrammableKey.InputKeySequence.Native
{
    /// <summary>
    /// Windows' virtual-key codes, passed to SendInput as wVk.
    /// </summary>
    public enum VirtualKeys : ushort
    {
        Cancel = 0x03,
        Shift = 0x10,
        Control = 0x11,
        Menu = 0x12,
        /// <summary>
        /// Alt is the Menu key.
        /// </summary>
        Alt = Menu,
        Prior = 0x21,
        Next = 0x22,
        End = 0x23,
        Home = 0x24,
        Left = 0x25,
        Up = 0x26,
        Right = 0x27,
        Down = 0x28,
        Snapshot = 0x2C,
        Insert = 0x2D,
        Delete = 0x2E,
        /// <summary>
        /// The left Windows key.
        /// </summary>
        Win = 0x5B,
        Divide = 0x6F,
        NumLock = 0x90,
        RightControl = 0xA3,
        LeftMenu = 0xA4,
        RightMenu = 0xA5
    }
}
