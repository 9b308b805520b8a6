// A plain stand-in for the device maker's CASL SDK (Hp.Bridge.Client.SDKs.CaslSDK.Commands), which
// drives the machine's firmware and is served by no registry. It holds only the members that
// CaslSdkHandler calls, and keeps the device's state in an XML device file instead of firmware.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Hp.Bridge.Client.SDKs.CaslSDK.Commands
{
    /// <summary>
    /// The device's state: CaslDevice.config beside this assembly, or the file named by the
    /// environment variable CASL_DEVICE_CONFIG. It is read when a command object is created and
    /// written back by the setters, so the state lasts from call to call and from run to run.
    /// </summary>
    internal class DeviceFile
    {
        private readonly string path = Environment.GetEnvironmentVariable("CASL_DEVICE_CONFIG")
            ?? Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "CaslDevice.config");

        private readonly XElement device;

        public DeviceFile()
        {
            device = XElement.Load(path);
        }

        public string Get(string name)
        {
            return (string)device.Element(name);
        }

        public bool IsSet(string name)
        {
            return (bool)device.Element(name);
        }

        public void Set(string name, object value)
        {
            device.SetElementValue(name, value);
            device.Save(path);
        }
    }

    /// <summary>
    /// The USB Type-C configuration that Platform.GetUSBCConfiguration fills in.
    /// </summary>
    public struct USBTypeCInfo
    {
        public int NumberOfPorts;
        public int SizeOfPort;
        public bool BasicUsbSupport;
        public bool Usb31Gen2Support;
        public bool UpstreamPowerDeliverySupport;
        public bool DownstreamPowerDeliverySupport;
        public bool DisplayPortSupport;
        public bool ThunderboltSupport;
        public bool DisplayPortLaneX2Support;
        public bool DisplayPortLaneX4Support;
        public int MaxUpstreamPower;
        public int MaxDownstreamPower;
    }

    public class Platform
    {
        private readonly DeviceFile device = new DeviceFile();

        public bool GetUsbcSupported(ref bool supported)
        {
            supported = device.IsSet("UsbcSupported");
            return true;
        }

        /// <summary>
        /// Each field is read from the device file's element of the same name; false where the
        /// device has no USB Type-C.
        /// </summary>
        public bool GetUSBCConfiguration(ref USBTypeCInfo info)
        {
            if (!device.IsSet("UsbcSupported"))
            {
                return false;
            }

            object configuration = info;
            foreach (FieldInfo field in typeof(USBTypeCInfo).GetFields())
            {
                field.SetValue(configuration, Convert.ChangeType(device.Get(field.Name), field.FieldType));
            }
            info = (USBTypeCInfo)configuration;
            return true;
        }
    }

    public class HotKeys
    {
        private readonly DeviceFile device = new DeviceFile();

        public bool GetSingleScanCodeSupported(ref bool supported)
        {
            supported = device.IsSet("SingleScanCodeSupported");
            return true;
        }

        public bool GetSingleScanCode(ref ulong scanCode)
        {
            scanCode = ulong.Parse(device.Get("SingleScanCode"));
            return true;
        }

        public bool SetSingleScanCode(ulong scanCode)
        {
            if (!device.IsSet("SingleScanCodeSupported"))
            {
                return false;
            }

            device.Set("SingleScanCode", scanCode);
            return true;
        }

        public bool GetLastHotKey(ref ulong hotKey)
        {
            hotKey = ulong.Parse(device.Get("LastHotKey"));
            return true;
        }
    }

    public class PowerControl
    {
        private readonly DeviceFile device = new DeviceFile();

        public bool IsCustomCapabilityAvailable()
        {
            return device.IsSet("CustomCapabilityAvailable");
        }
    }

    public class PrivacyPanel
    {
        private static readonly string[] States = { "NONE", "OFF", "ON", "MAX", "FSVENABLED", "FSVDISABLED", "RESERVED" };

        private static readonly XNamespace Casl = "schemas-hp-com.casl";

        private readonly DeviceFile device = new DeviceFile();

        public bool GetSupported(ref bool supported)
        {
            supported = device.IsSet("PrivacyPanelSupported");
            return true;
        }

        /// <summary>
        /// Answers the state and visibility level as an XML document with an Output/Data section.
        /// </summary>
        public bool GetState(ref string stateXml)
        {
            if (!device.IsSet("PrivacyPanelSupported"))
            {
                return false;
            }

            stateXml = new XElement(Casl + "GetPrivacyPanelStateOutput",
                new XElement(Casl + "Output",
                    new XElement(Casl + "Data",
                        new XElement(Casl + "State", device.Get("PrivacyPanelState")),
                        new XElement(Casl + "Visibility", device.Get("PrivacyPanelVisibility"))))).ToString();
            return true;
        }

        /// <summary>
        /// Takes a bare state keyword, or an XML document with a State and an Adjustment
        /// (Increase or Decrease moves the visibility level by one).
        /// </summary>
        public bool SetState(string command)
        {
            if (!device.IsSet("PrivacyPanelSupported"))
            {
                return false;
            }

            string state = command;
            string adjustment = null;
            if (command.TrimStart().StartsWith("<"))
            {
                XElement input = XElement.Parse(command);
                state = (string)input.Descendants().FirstOrDefault(e => e.Name.LocalName == "State");
                adjustment = (string)input.Descendants().FirstOrDefault(e => e.Name.LocalName == "Adjustment");
            }

            if (!States.Contains(state))
            {
                return false;
            }

            device.Set("PrivacyPanelState", state);
            int visibility = int.Parse(device.Get("PrivacyPanelVisibility"));
            if (adjustment == "Increase")
            {
                device.Set("PrivacyPanelVisibility", visibility + 1);
            }
            else if (adjustment == "Decrease")
            {
                device.Set("PrivacyPanelVisibility", visibility - 1);
            }
            return true;
        }
    }

    public class SmartAdapter
    {
        private readonly DeviceFile device = new DeviceFile();

        public bool GetStatus(ref ulong status)
        {
            status = ulong.Parse(device.Get("SmartAdapterStatus"));
            return true;
        }
    }
}
