using System.Collections.Generic;
using HPProgrammableKey.InputKeySequence.Native;
using VirtualKeys = HPProgrammableKey.InputKeySequence.Native.VirtualKeys;

namespace HPProgrammableKey.InputKeySequence
{
    /// <summary>
    /// Every method returns the generator, so calls can be chained.
    /// </summary>
    public interface IKeyboardInputGenerator
    {
        IKeyboardInputGenerator ExecuteKeySequence(string keySequence);
        /// <summary>
        /// The default timeout is 60000.
        /// </summary>
        IKeyboardInputGenerator WaitForPriorKeyRelease(uint maxTimeout = 60000);
        IKeyboardInputGenerator ExecuteKeyDown(VirtualKeys keyCode);
        IKeyboardInputGenerator ExecuteKeyPress(VirtualKeys keyCode);
        IKeyboardInputGenerator ExecuteKeyPress(params VirtualKeys[] keyCodes);
        IKeyboardInputGenerator ExecuteKeyUp(VirtualKeys keyCode);
        /// <summary>
        /// Overloads take one or several modifiers together with one or several keys.
        /// </summary>
        IKeyboardInputGenerator ExecuteKeySequence(IEnumerable<VirtualKeys> modifierKeyCodes, IEnumerable<VirtualKeys> keyCodes);
        IKeyboardInputGenerator ExecuteKeySequence(IEnumerable<VirtualKeys> modifierKeyCodes, VirtualKeys keyCode);
        IKeyboardInputGenerator ExecuteKeySequence(VirtualKeys modifierKey, IEnumerable<VirtualKeys> keyCodes);
        IKeyboardInputGenerator ExecuteKeySequence(VirtualKeys modifierKeyCode, VirtualKeys keyCode);
    }
}
