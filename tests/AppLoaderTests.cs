/*
 * Tests the loader's language choice, config file parsing and action running. Locale lookups
 * switch the thread's UI culture only for the duration of one read. Running an action returns a
 * formatted message when something fails and null when it succeeds. The text-input test reads the
 * user32 call log that KeyboardInputGeneratorTests sets up.
 */
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using HPPKAppLoaderAction;
using HPProgrammableKeyAppLoader;
using HPProgrammableKeyAppLoader.Localization;
using Xunit;

namespace Tests
{
    public class AppLoaderTests
    {
        private static Locale LocaleOf(string culture)
        {
            CultureInfo previous = Thread.CurrentThread.CurrentUICulture;
            // Locale.Current reads CultureInfo.CurrentUICulture, which follows this thread's
            // value, so setting it here selects the language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                return Locale.Current;
            }
            finally
            {
                // The previous culture is restored in finally so later tests on this thread keep
                // their language.
                Thread.CurrentThread.CurrentUICulture = previous;
            }
        }

        [Fact]
        public void LocaleFollowsTheUILanguageWithEnglishAsTheBase()
        {
            Assert.Equal("Systeminformationen:", LocaleOf("de-DE").ID_SYSTEM_INFORMATION);
            // "fr" has no case in Locale.Current, so the English base text comes back.
            Assert.Equal("System information:", LocaleOf("fr-FR").ID_SYSTEM_INFORMATION);
        }

        [Fact]
        public void ConfigFileIsReadIntoItsActions()
        {
            string path = Path.GetTempFileName();
            // The assertions below show that type 1 maps to Application and type 4 to InputText.
            File.WriteAllText(path, "{\"Actions\":[{\"Type\":1,\"Value\":\"/usr/bin/editor\"},{\"Type\":4,\"Value\":\"hello\"}]}");

            ConfigFile configFile = ConfigFile.Load(path);

            Assert.Collection(configFile.Actions,
                action => { Assert.Equal(ActionType.Application, action.Type); Assert.Equal("/usr/bin/editor", action.Value); },
                action => { Assert.Equal(ActionType.InputText, action.Type); Assert.Equal("hello", action.Value); });

            // An empty file is rejected with InvalidDataException rather than yielding an empty
            // action list.
            File.WriteAllText(path, "");
            Assert.Throws<InvalidDataException>(() => ConfigFile.Load(path));
        }

        [Fact]
        public void MissingApplicationGivesTheNotFoundMessageWithItsPath()
        {
            var locale = new Locale();
            var action = new ConfigFile.KeyAction { Type = ActionType.Application, Value = "/nonexistent/program" };

            // A missing program is reported as a returned message with the path in place of {0},
            // not as a thrown exception.
            Assert.Equal(string.Format(locale.ID_WIN32_APP_NOT_FOUND, "/nonexistent/program"), ActionRunner.Run(action, locale));
        }

        [Fact]
        public void CancelledGivesNoMessageAndAppNotFoundGivesNotInstalled()
        {
            var locale = new Locale();
            var action = new ConfigFile.KeyAction { Type = ActionType.Application, Value = "Store App" };

            // The constructor's argument becomes the native error code that GetFailureMessage
            // examines, and for this code no message is produced at all.
            Assert.Null(ActionRunner.GetFailureMessage(action, new Win32Exception(1223), locale));
            // unchecked is required because 0x800401F5 exceeds int.MaxValue and a constant
            // conversion would not compile otherwise; the action's Value fills {0}.
            Assert.Equal(string.Format(locale.ID_HP_PK_NOT_FOUND, "Store App"),
                ActionRunner.GetFailureMessage(action, new Win32Exception(unchecked((int)0x800401F5)), locale));
        }

        [Fact]
        public void InputTextActionTypesItsText()
        {
            string log = KeyboardInputGeneratorTests.NewUser32Log();
            var action = new ConfigFile.KeyAction { Type = ActionType.InputText, Value = "ok" };

            Assert.Null(ActionRunner.Run(action, new Locale()));
            // Each character is sent as a down event with flag 0x4 (unicode) and then an up event
            // with 0x6 (unicode plus key-up), with wScan holding its code: 'o' is 111 and 'k' is
            // 107.
            Assert.Equal(new[]
            {
                "SendInput type=1 wVk=0x00 wScan=111 dwFlags=0x4 'o'",
                "SendInput type=1 wVk=0x00 wScan=111 dwFlags=0x6 'o'",
                "SendInput type=1 wVk=0x00 wScan=107 dwFlags=0x4 'k'",
                "SendInput type=1 wVk=0x00 wScan=107 dwFlags=0x6 'k'"
            }, File.ReadAllLines(log));
        }
    }
}
