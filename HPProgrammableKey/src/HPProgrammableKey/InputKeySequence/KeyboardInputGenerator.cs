/*
 * Turns text and virtual-key codes into keyboard input records and injects each request with a
 * single SendInput call. Every public method ends in SendInputs, through the KeyboardInput,
 * KeyDown and KeyUp builders, and returns the generator so calls can be chained. Calling
 * WaitForPriorKeyRelease first keeps the injected keys from combining with a modifier the user is
 * still holding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using HPProgrammableKey.InputKeySequence.Native;

namespace HPProgrammableKey.InputKeySequence
{
    /// <summary>
    /// Injects keyboard input through user32's SendInput; every method returns this generator.
    /// </summary>
    public class KeyboardInputGenerator : IKeyboardInputGenerator
    {
        /// <summary>
        /// Types the string, each character as a Unicode key down and key up.
        /// </summary>
        public IKeyboardInputGenerator ExecuteKeySequence(string keySequence)
        {
            // The virtual key stays 0 and the character rides in wScan, so each character gives
            // two inputs: "ab" becomes four inputs in one call. An empty string gives none.
            return SendInputs(keySequence.SelectMany(character => new[]
            {
                KeyboardInput(0, character, HPP_KEYBOARD_FLAGS.Unicode),
                KeyboardInput(0, character, HPP_KEYBOARD_FLAGS.Unicode | HPP_KEYBOARD_FLAGS.KeyUp)
            }));
        }

        /// <summary>
        /// Returns once no modifier key is held, and throws TimeoutException when one is still held
        /// after maxTimeout milliseconds.
        /// </summary>
        public IKeyboardInputGenerator WaitForPriorKeyRelease(uint maxTimeout = 60000)
        {
            Stopwatch waited = Stopwatch.StartNew();
            // Bit 0x8000 of GetAsyncKeyState is set while the key is down. Every enum value is
            // tested, but only those SpecialKeys counts as modifiers matter.
            while (Enum.GetValues(typeof(VirtualKeys)).Cast<VirtualKeys>()
                .Any(key => SpecialKeys.IsModifierKey(key) && (NativeFunctions.GetAsyncKeyState((int)key) & 0x8000) != 0))
            {
                // Polling every 10 ms with the default 60000 ms gives roughly 6000 checks before
                // giving up.
                if (waited.ElapsedMilliseconds >= maxTimeout)
                {
                    throw new TimeoutException("A modifier key is still held after " + maxTimeout + " ms.");
                }
                Thread.Sleep(10);
            }
            return this;
        }

        public IKeyboardInputGenerator ExecuteKeyDown(VirtualKeys keyCode)
        {
            return SendInputs(new[] { KeyDown(keyCode) });
        }

        public IKeyboardInputGenerator ExecuteKeyPress(VirtualKeys keyCode)
        {
            return ExecuteKeyPress(new[] { keyCode });
        }

        public IKeyboardInputGenerator ExecuteKeyPress(params VirtualKeys[] keyCodes)
        {
            return SendInputs(keyCodes.SelectMany(Press));
        }

        public IKeyboardInputGenerator ExecuteKeyUp(VirtualKeys keyCode)
        {
            return SendInputs(new[] { KeyUp(keyCode) });
        }

        /// <summary>
        /// The modifiers go down in order, each key is pressed, and the modifiers come up in reverse
        /// order. Control, Alt and Delete is the secure attention sequence, which goes to SendSAS.
        /// </summary>
        public IKeyboardInputGenerator ExecuteKeySequence(IEnumerable<VirtualKeys> modifierKeyCodes, IEnumerable<VirtualKeys> keyCodes)
        {
            List<VirtualKeys> modifiers = modifierKeyCodes.ToList();
            List<VirtualKeys> keys = keyCodes.ToList();
            // This test runs before any input is built. Control plus Alt with Delete anywhere in
            // keys calls SendSAS instead, and none of the other listed keys are sent.
            if (modifiers.Contains(VirtualKeys.Control) && modifiers.Contains(VirtualKeys.Alt) && keys.Contains(VirtualKeys.Delete))
            {
                NativeFunctions.SendSAS(false);
                return this;
            }

            // With modifiers [Control, Shift] and keys [Delete, End], the order is Control down,
            // Shift down, Delete down and up, End down and up, Shift up, Control up.
            // Enumerable.Reverse is used because List.Reverse would reorder the list in place and
            // return nothing.
            return SendInputs(modifiers.Select(KeyDown)
                .Concat(keys.SelectMany(Press))
                .Concat(Enumerable.Reverse(modifiers).Select(KeyUp)));
        }

        public IKeyboardInputGenerator ExecuteKeySequence(IEnumerable<VirtualKeys> modifierKeyCodes, VirtualKeys keyCode)
        {
            return ExecuteKeySequence(modifierKeyCodes, new[] { keyCode });
        }

        public IKeyboardInputGenerator ExecuteKeySequence(VirtualKeys modifierKey, IEnumerable<VirtualKeys> keyCodes)
        {
            return ExecuteKeySequence(new[] { modifierKey }, keyCodes);
        }

        public IKeyboardInputGenerator ExecuteKeySequence(VirtualKeys modifierKeyCode, VirtualKeys keyCode)
        {
            return ExecuteKeySequence(new[] { modifierKeyCode }, new[] { keyCode });
        }

        private static IEnumerable<HPP_INPUT> Press(VirtualKeys keyCode)
        {
            return new[] { KeyDown(keyCode), KeyUp(keyCode) };
        }

        private static HPP_INPUT KeyDown(VirtualKeys keyCode)
        {
            // The key goes by wVk with a zero scan value. Keys that SpecialKeys marks as extended
            // get the ExtendedKey flag.
            return KeyboardInput(keyCode, '\0', SpecialKeys.IsExtendedKey(keyCode) ? HPP_KEYBOARD_FLAGS.ExtendedKey : 0);
        }

        private static HPP_INPUT KeyUp(VirtualKeys keyCode)
        {
            // Building on KeyDown gives the release the same extended flag as the press, and the
            // KeyUp bit is then added to it.
            HPP_INPUT input = KeyDown(keyCode);
            input.data.keyboardData.dwFlags |= (uint)HPP_KEYBOARD_FLAGS.KeyUp;
            return input;
        }

        private static HPP_INPUT KeyboardInput(VirtualKeys keyCode, char character, HPP_KEYBOARD_FLAGS flags)
        {
            return new HPP_INPUT
            {
                type = 1, // INPUT_KEYBOARD
                data = new HPP_INPUTDATA
                {
                    keyboardData = new HPP_KEYBOARD_INPUT { wVk = (ushort)keyCode, wScan = character, dwFlags = (uint)flags }
                }
            };
        }

        /// <summary>
        /// Sends one call's inputs in one SendInput call, and throws the last Win32 error when fewer
        /// were injected.
        /// </summary>
        private IKeyboardInputGenerator SendInputs(IEnumerable<HPP_INPUT> inputs)
        {
            HPP_INPUT[] inputArray = inputs.ToArray();
            // The array is built once, so the count passed matches the inputs sent. cbSize must be
            // the marshalled size of one record.
            if (NativeFunctions.SendInput((uint)inputArray.Length, inputArray, Marshal.SizeOf(typeof(HPP_INPUT))) < inputArray.Length)
            {
                // A short count can still mean some inputs were already injected before the
                // exception.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return this;
        }
    }
}
