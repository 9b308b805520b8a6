/*
 * Tests the keyboard input generator by reading back the user32 calls it logs, one line per call.
 * NewUser32Log gives each test a fresh log and clears any held keys, and AppLoaderTests calls it
 * too. The checks cover modifier wrapping, the separate handling of Ctrl+Alt+Delete, typing text
 * as unicode input, and the timeout while keys stay held.
 */
using System;
using System.IO;
using HPProgrammableKey.InputKeySequence;
using HPProgrammableKey.InputKeySequence.Native;
using Xunit;

namespace Tests
{
    public class KeyboardInputGeneratorTests
    {
        /// <summary>
        /// Points the user32 stand-in at a new log file, with no key held, and returns the file.
        /// </summary>
        internal static string NewUser32Log()
        {
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("USER32_STUB_LOG", log);
            // Setting the variable to null removes it, so every test starts with no key reported
            // as held.
            Environment.SetEnvironmentVariable("USER32_STUB_HELD_KEYS", null);
            return log;
        }

        [Fact]
        public void ModifierSequencePressesKeysInsideModifiers()
        {
            string log = NewUser32Log();
            new KeyboardInputGenerator().ExecuteKeySequence(new[] { VirtualKeys.Control, VirtualKeys.Shift }, new[] { VirtualKeys.Left, VirtualKeys.Home });

            // Control goes down first, then Shift, and each key is pressed and released inside
            // them. The modifiers are released in reverse order. Flag 0x1 marks extended keys
            // (Control, Left, Home) and 0x2 marks key-up, so Control comes back up with 0x3.
            Assert.Equal(new[]
            {
                "SendInput type=1 wVk=0x11 wScan=0 dwFlags=0x1",
                "SendInput type=1 wVk=0x10 wScan=0 dwFlags=0x0",
                "SendInput type=1 wVk=0x25 wScan=0 dwFlags=0x1",
                "SendInput type=1 wVk=0x25 wScan=0 dwFlags=0x3",
                "SendInput type=1 wVk=0x24 wScan=0 dwFlags=0x1",
                "SendInput type=1 wVk=0x24 wScan=0 dwFlags=0x3",
                "SendInput type=1 wVk=0x10 wScan=0 dwFlags=0x2",
                "SendInput type=1 wVk=0x11 wScan=0 dwFlags=0x3"
            }, File.ReadAllLines(log));
        }

        [Fact]
        public void ControlAltDeleteGoesToSendSAS()
        {
            string log = NewUser32Log();
            new KeyboardInputGenerator().ExecuteKeySequence(new[] { VirtualKeys.Control, VirtualKeys.Alt }, VirtualKeys.Delete);

            // This combination produces no SendInput events, only a single SendSAS call.
            Assert.Equal(new[] { "SendSAS asUser=0" }, File.ReadAllLines(log));
        }

        [Fact]
        public void TextIsTypedAsUnicodeInputs()
        {
            string log = NewUser32Log();
            new KeyboardInputGenerator().ExecuteKeySequence("Hé");

            // wScan carries the UTF-16 code of each character, 72 for 'H' and 233 for 'é'; the log
            // prints the character only for the first one.
            Assert.Equal(new[]
            {
                "SendInput type=1 wVk=0x00 wScan=72 dwFlags=0x4 'H'",
                "SendInput type=1 wVk=0x00 wScan=72 dwFlags=0x6 'H'",
                "SendInput type=1 wVk=0x00 wScan=233 dwFlags=0x4",
                "SendInput type=1 wVk=0x00 wScan=233 dwFlags=0x6"
            }, File.ReadAllLines(log));
        }

        [Fact]
        public void WaitForPriorKeyReleaseTimesOutWhileAModifierIsHeld()
        {
            NewUser32Log();
            // With no keys held, the wait returns without throwing.
            new KeyboardInputGenerator().WaitForPriorKeyRelease(50);

            Environment.SetEnvironmentVariable("USER32_STUB_HELD_KEYS", "41,11");
            // While keys are listed as held, the wait gives up once the timeout of 50 passes and
            // throws TimeoutException.
            Assert.Throws<TimeoutException>(() => new KeyboardInputGenerator().WaitForPriorKeyRelease(50));
            // The held keys are cleared again so later tests do not wait on them.
            Environment.SetEnvironmentVariable("USER32_STUB_HELD_KEYS", null);
        }
    }
}
