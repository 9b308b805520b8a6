/*
 * Tests the device handler against device files derived from the shipped CaslDevice.config.
 * OnDevice writes a changed copy of that file, publishes its path through CASL_DEVICE_CONFIG and
 * then creates the handler, so every test reads only the values it sets. The tests cover USB-C
 * reporting, the single scan code, hot key and adapter status, privacy panel state and visibility,
 * and how support or capability flags turn answers into zeros and false. Two further tests cover
 * the logging COM hello call and the assembly resolve handler of the binding redirector.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using IXVEVO.HotKeySupportUWP.HPFusionManager;
using Xunit;

namespace Tests
{
    public class CaslSdkHandlerTests
    {
        /// <summary>
        /// Writes a device file from the shipped one with the given elements changed, points the
        /// SDK stand-in at it, and creates the handler as a host does.
        /// </summary>
        private static CaslSdkHandler OnDevice(params object[] changes)
        {
            XElement device = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaslDevice.config"));
            // The changes are taken as name and value pairs, so they must come in an even count:
            // ("NumberOfPorts", 3) sets the NumberOfPorts element to 3.
            for (int i = 0; i < changes.Length; i += 2)
            {
                // SetElementValue replaces the child's value, or adds the child when the shipped
                // file lacks it.
                device.SetElementValue((string)changes[i], changes[i + 1]);
            }
            string path = Path.GetTempFileName();
            device.Save(path);
            // The variable is set before the handler is created, so the new handler works on this
            // file.
            Environment.SetEnvironmentVariable("CASL_DEVICE_CONFIG", path);
            return new CaslSdkHandler();
        }

        [Fact]
        public void UsbTypeCReportHoldsTheDeviceValues()
        {
            CaslSdkHandler handler = OnDevice("NumberOfPorts", 3, "ThunderboltSupport", true, "MaxDownstreamPower", 27);
            Assert.True(handler.GetUsbcSupported());
            Assert.Equal(3, handler.GetNumberOfUsbPorts());
            Assert.True(handler.GetUsbThunderboltSupport());
            Assert.False(handler.GetUsbDisplayPortLaneX4Support());
            Assert.Equal(27, handler.GetUsbMaxDownstreamPower());

            // Each OnDevice starts again from the shipped file, so the first call's changes are
            // gone; with UsbcSupported false the port count reads 0 and Thunderbolt reads false.
            handler = OnDevice("UsbcSupported", false);
            Assert.False(handler.GetUsbcSupported());
            Assert.Equal(0, handler.GetNumberOfUsbPorts());
            Assert.False(handler.GetUsbThunderboltSupport());
        }

        [Fact]
        public void SingleScanCodeIsSetAndReadBackOnlyWhereSupported()
        {
            CaslSdkHandler handler = OnDevice();
            Assert.True(handler.GetSingleScanCodeSupported());
            Assert.True(handler.SetSingleScanCode(0xE05B));
            // A second handler reads back the code that the first one set.
            Assert.Equal(0xE05BUL, new CaslSdkHandler().GetSingleScanCode());

            // When the scan code is unsupported, setting it fails and reading gives 0, even though
            // the file holds 7.
            handler = OnDevice("SingleScanCodeSupported", false, "SingleScanCode", 7);
            Assert.False(handler.SetSingleScanCode(9));
            Assert.Equal(0UL, handler.GetSingleScanCode());
        }

        [Fact]
        public void LastHotKeyAndSmartAdapterStatusComeFromTheDevice()
        {
            CaslSdkHandler handler = OnDevice("LastHotKey", 0x21A, "SmartAdapterStatus", 3);
            Assert.Equal(0x21AUL, handler.GetLastHotKey());
            Assert.Equal(3UL, handler.GetSmartAdapterStatus());
        }

        [Fact]
        public void PrivacyPanelStateIsSetAndReadBack()
        {
            CaslSdkHandler handler = OnDevice("PrivacyPanelState", "OFF");
            Assert.True(handler.SetPrivacyPanelState(0xFE));
            Assert.Equal(0xFE, handler.GetPrivacyPanelState());

            // A rejected value returns false and leaves the state that was set before it
            // unchanged.
            Assert.False(handler.SetPrivacyPanelState(0x42));
            Assert.Equal(0xFE, handler.GetPrivacyPanelState());
        }

        [Fact]
        public void PrivacyPanelStateExMovesTheVisibilityLevel()
        {
            CaslSdkHandler handler = OnDevice("PrivacyPanelVisibility", 2);
            int state = 0, visibility = 0;
            bool support = false;

            // Visibility starts at 2 in the file; the second argument 1 raises it to 3 here, and 0
            // below lowers it back to 2.
            Assert.True(handler.SetPrivacyPanelStateEx(0xFD, 1));
            Assert.True(handler.GetPrivacyPanelStateEx(ref state, ref visibility, ref support));
            Assert.Equal(0xFD, state);
            Assert.Equal(3, visibility);
            Assert.True(support);

            Assert.True(handler.SetPrivacyPanelStateEx(0xFC, 0));
            Assert.True(handler.GetPrivacyPanelStateEx(ref state, ref visibility, ref support));
            Assert.Equal(0xFC, state);
            Assert.Equal(2, visibility);
        }

        [Fact]
        public void UnsupportedPrivacyPanelReportsSuccessWithZeros()
        {
            CaslSdkHandler handler = OnDevice("PrivacyPanelSupported", false, "PrivacyPanelState", "ON", "PrivacyPanelVisibility", 4);
            // The arguments start non-zero so the test can see that the call overwrites them.
            int state = 5, visibility = 5;
            bool support = true;

            // Without panel support, the Ex read still reports success, and it is the zeroed
            // values and support false that signal the lack of support.
            Assert.True(handler.GetPrivacyPanelStateEx(ref state, ref visibility, ref support));
            Assert.Equal(0, state);
            Assert.Equal(0, visibility);
            Assert.False(support);
            Assert.False(handler.SetPrivacyPanelState(0xFE));
        }

        [Fact]
        public void WithoutCustomCapabilityPanelAndAdapterAnswerZeroAndFalse()
        {
            CaslSdkHandler handler = OnDevice("CustomCapabilityAvailable", false, "PrivacyPanelState", "ON", "SmartAdapterStatus", 3);
            int state = 0, visibility = 0;
            bool support = false;

            Assert.Equal(0, handler.GetPrivacyPanelState());
            // Unlike the unsupported-panel case, the Ex read itself fails when the custom
            // capability is absent.
            Assert.False(handler.GetPrivacyPanelStateEx(ref state, ref visibility, ref support));
            Assert.False(handler.SetPrivacyPanelState(0xFE));
            Assert.False(handler.SetPrivacyPanelStateEx(0xFE, 1));
            Assert.Equal(0UL, handler.GetSmartAdapterStatus());
        }

        [Fact]
        public void RegFreeCOMHelloLogsItsMessage()
        {
            // A GUID makes the message unique, so a line left in the log by an earlier run cannot
            // satisfy Contains.
            string message = "hello " + Guid.NewGuid();
            OnDevice().RegFreeCOMHello(message);

            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HPFusionManager.log"));
            Assert.Contains(message, log);
        }

        [Fact]
        public void BindingRedirectLoadsTheAssemblyBesideTheLibrary()
        {
            var redirector = new AssemblyBindingRedirector(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LibraryConfig.config"));
            // Mono binds strong names leniently and xunit resolves from the test folder, so the
            // normal bind never fails here: the handler is called as the runtime would after a failure.
            MethodInfo onAssemblyResolve = typeof(AssemblyBindingRedirector).GetMethod("OnAssemblyResolve", BindingFlags.NonPublic | BindingFlags.Instance);
            // The private handler is called with a null sender and a ResolveEventArgs for the
            // requested name, which is the form of an AppDomain.AssemblyResolve call.
            Func<string, Assembly> resolve = name => (Assembly)onAssemblyResolve.Invoke(redirector, new object[] { null, new ResolveEventArgs(name) });

            Assembly log4net = resolve("log4net, Version=1.2.10.0, Culture=neutral, PublicKeyToken=669e0ddf0bb1aa2a");
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.dll"), log4net.Location);
            // Returning null from a resolve handler leaves the bind unresolved, and that is what
            // happens for a name the redirector does not map.
            Assert.Null(resolve("CaslSdk"));
        }
    }
}
