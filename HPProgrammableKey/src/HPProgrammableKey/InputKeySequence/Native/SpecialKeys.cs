using System.Collections.Generic;

namespace HPProgrammableKey.InputKeySequence.Native
{
    static class SpecialKeys
    {
        /// <summary>
        /// Keys listed here are injected with the ExtendedKey flag set.
        /// </summary>
        public static bool IsExtendedKey(VirtualKeys virtualKey)
        {
            return extendedKeys.Contains(virtualKey);
        }

        public static bool IsModifierKey(VirtualKeys virtualKey)
        {
            return modifierKeys.Contains(virtualKey);
        }

        /// <summary>
        /// Control appears both here and in the modifier list, so it counts as extended and as a
        /// modifier.
        /// </summary>
        private static readonly List<VirtualKeys> extendedKeys = new List<VirtualKeys>
        {
            VirtualKeys.Menu, VirtualKeys.LeftMenu, VirtualKeys.RightMenu, VirtualKeys.Control,
            VirtualKeys.RightControl, VirtualKeys.Insert, VirtualKeys.Delete, VirtualKeys.Home, VirtualKeys.End,
            VirtualKeys.Prior, VirtualKeys.Next, VirtualKeys.Right, VirtualKeys.Up, VirtualKeys.Left, VirtualKeys.Down,
            VirtualKeys.NumLock, VirtualKeys.Cancel, VirtualKeys.Snapshot, VirtualKeys.Divide
        };

        /// <summary>
        /// Only these four keys count as modifiers; the left and right variants do not.
        /// </summary>
        private static readonly List<VirtualKeys> modifierKeys = new List<VirtualKeys>
        {
            VirtualKeys.Alt, VirtualKeys.Control, VirtualKeys.Win, VirtualKeys.Shift
        };
    }
}
