/*
 * Exposes device queries and controls to COM. Each query builds a fresh CaslSDK command object,
 * calls one SDK method, and reduces the result to a plain value a COM client can use. The
 * constructor loads LibraryConfig.config from this assembly's folder, setting up binding redirects
 * and log4net before any SDK call is logged. USB Type-C getters each read one field of a
 * USBTypeCInfo that Platform.GetUSBCConfiguration fills, scan-code and hot-key calls go through
 * HotKeys, and privacy-panel and smart-adapter calls first need
 * PowerControl.IsCustomCapabilityAvailable. No instance state is kept between calls, and each
 * SDK-calling method catches, logs and swallows its own exceptions, returning a default value
 * instead of throwing.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;

using Hp.Bridge.Client.SDKs.CaslSDK.Commands;

namespace IXVEVO.HotKeySupportUWP.HPFusionManager
{
    /// <summary>
    /// CaslSdkHandler 
    /// </summary>
    [ComVisible(true)]
    [Guid("8FA1AED2-DE8C-49EF-802C-6D6A70FFCFF4")]
    public class CaslSdkHandler : ICaslSdkHandler
    {
        #region Private or Protected fields

        /// <summary>
        /// Holds the Log4Net object definition for log file handling.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Interface Public Methods

        /// <summary>
        /// Constructor of Fusion Manager.
        /// </summary>
        public CaslSdkHandler()
        {
            // Resolves LibraryConfig.config next to this assembly's file, so the lookup does not
            // depend on the host's working directory. The same path feeds both the binding
            // redirector and log4net below. The redirector instance is not stored anywhere, so
            // whatever it sets up happens inside its constructor.
            string libraryConfigPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "LibraryConfig.config");

            // Init Binding Redirect to add .Net Binding for Versions
            new AssemblyBindingRedirector(libraryConfigPath);

            // Init Log4Net from the <log4net> section of the same file
            log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo(libraryConfigPath));
        }

        /// <summary>
        /// Shows whether or not USB Type C technology is supported via the State parameter; device does not have USB Type C available.
        /// </summary>
        /// <returns>True if we can read USB Type C ; otherwise
        /// will return false.</returns>
        public bool GetUsbcSupported()
        {
            // Holds only the SDK call's status, used for logging; the value handed back to the
            // caller is usbcSupported, not this flag.
            bool retValue = false;
            // Stays false unless the SDK writes true through the ref argument, so an exception at
            // any level yields false.
            bool usbcSupported = false;

            // The outer handler catches failures from constructing Platform; the inner handler
            // catches failures from the query call itself.
            try
            {
                // A new Platform command object is created on every call; nothing is cached
                // between calls, so each call repeats the full SDK round trip.
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                // Separates exceptions raised by the query from those raised by construction, so
                // each is logged under its own message and level.
                try
                {
                    // The SDK reports support through the ref argument and whether the call itself
                    // worked through its return value.
                    retValue = platform.GetUsbcSupported(ref usbcSupported);
                    Log.Info("platform.GetUsbcSupported             : Return Status = " + retValue.ToString() + " Support Status = " + usbcSupported.ToString());
                }
                catch (Exception Exception)
                {
                    // Logged and swallowed here, leaving usbcSupported at whatever it held when
                    // the exception was raised.
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                // Reset so the closing status log records failure when Platform construction threw
                // before any query ran.
                retValue = false;
                Log.Fatal("platform.GetUsbcSupported Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // Logs the call status separately from the support flag, since the return value alone
            // does not carry it.
            Log.Info("GetUsbcSupported Command Status " + retValue.ToString());

            // Returned regardless of the call status, so false here covers both an unsupported
            // device and a query that did not succeed.
            return usbcSupported;
        }

        /// <summary>
        /// Gets the number of USB ports a device has.
        /// </summary>
        /// <returns>An integer.</returns>
        public int GetNumberOfUsbPorts()
        {
            // Stays 0 unless a configuration query succeeds, so every failure path returns 0
            // ports.
            int NumberOfUsbPorts = 0;

            // Three nested handlers guard, from outside in, the Platform construction, the
            // USBTypeCInfo construction and the configuration query. Each one logs and none
            // rethrows.
            try
            {
                // Each USB getter below builds its own Platform, so reading several fields costs
                // one SDK query per getter.
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    // A fresh USBTypeCInfo is passed by ref for the SDK to fill; each getter
                    // starts from a newly constructed one and never reuses an earlier result.
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // One call returns the whole Type-C configuration; this getter then keeps
                        // only NumberOfPorts from it.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        // Fields are read only after a true status, so a structure from a failed
                        // query never reaches the caller.
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.NumberOfPorts                  : " + myPinnedUSBCInfo.NumberOfPorts);
                            // Copied as reported, with no range check; the sibling getters copy
                            // their own field the same way.
                            NumberOfUsbPorts = myPinnedUSBCInfo.NumberOfPorts;
                        }
                    }
                    catch (Exception Exception)
                    {
                        // Catches exceptions from the configuration query and logs them at Error
                        // level; NumberOfUsbPorts keeps its default of 0.
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    // Catches failures raised while constructing USBTypeCInfo, before any query is
                    // sent.
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                // Logged as Fatal, unlike the two inner handlers, but the outcome is the same
                // default return of 0.
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // The caller cannot tell a failed query from a reported count of 0; the log entries
            // above are the only record of which happened.
            return NumberOfUsbPorts;
        }

        /// <summary>
        /// Gets the port size for each USB port.
        /// </summary>
        /// <returns>An integer.</returns>
        public int GetSizeOfUsbPort()
        {
            // Defaults to 0 when construction or the query throws, or when the query reports
            // failure.
            int SizeOfPort = 0;

            try
            {
                // Same three-level structure as GetNumberOfUsbPorts: Platform, then USBTypeCInfo,
                // then the query, each in its own handler.
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Issues a full configuration query just to read SizeOfPort; nothing from
                        // the previous getter's query is reused.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.SizeOfPort                  : " + myPinnedUSBCInfo.SizeOfPort);
                            // Taken as reported by the SDK, without any conversion or range check.
                            SizeOfPort = myPinnedUSBCInfo.SizeOfPort;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // Returns 0 on any failure path.
            return SizeOfPort;
        }

        /// <summary>
        /// Determines if basic USB is supported based on device (ré. USB 2.0).
        /// </summary>
        /// <returns>A boolean.</returns>
        public bool GetBasicUsbSupport()
        {
            // False unless a successful query reports basic USB support.
            bool BasicUsbSupport = false;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // The status gates the read below; on false, BasicUsbSupport keeps its
                        // default.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.BasicUsbSupport                  : " + myPinnedUSBCInfo.BasicUsbSupport);
                            // Copies the flag straight from the filled structure.
                            BasicUsbSupport = myPinnedUSBCInfo.BasicUsbSupport;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // An exception at any nesting level ends up here as false.
            return BasicUsbSupport;
        }

        /// <summary>
        /// Determines if USB 3.1 Gen 2 is supported based on device.
        /// </summary>
        /// <returns>A boolean.</returns>
        public bool GetUsb31Gen2Support()
        {
            // False unless a successful query reports Usb31Gen2Support.
            bool Usb31Gen2Support = false;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Another independent configuration query, made solely for this flag.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.Usb31Gen2Support                  : " + myPinnedUSBCInfo.Usb31Gen2Support);
                            // Read only after a true status from the query above.
                            Usb31Gen2Support = myPinnedUSBCInfo.Usb31Gen2Support;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // False on every failure path.
            return Usb31Gen2Support;
        }

        /// <summary>
        /// Determines if upstream power delivery is supported, i.e., the Hp PC can receive power via USB Type C.
        /// </summary>
        /// <returns>A boolean.</returns>
        public bool GetUsbUpstreamPowerDeliverySupport()
        {
            // False unless a successful query reports UpstreamPowerDeliverySupport.
            bool UpstreamPowerDeliverySupport = false;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Repeats the configuration query; this field is not cached by any other
                        // getter.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.UpstreamPowerDeliverySupport                  : " + myPinnedUSBCInfo.UpstreamPowerDeliverySupport);
                            // Copies the upstream power-delivery flag from the filled structure.
                            UpstreamPowerDeliverySupport = myPinnedUSBCInfo.UpstreamPowerDeliverySupport;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // False when any of the three guarded steps fails.
            return UpstreamPowerDeliverySupport;
        }

        /// <summary>
        /// Determines if downstream power supplement is supported.
        /// </summary>
        /// <returns>A boolean.</returns>
        public bool GetUsbDownstreamPowerDeliverySupport()
        {
            // False unless a successful query reports DownstreamPowerDeliverySupport.
            bool DownstreamPowerDeliverySupport = false;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Independent query; the downstream flag comes from the same structure the
                        // upstream getter reads.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.DownstreamPowerDeliverySupport                  : " + myPinnedUSBCInfo.DownstreamPowerDeliverySupport);
                            // Read only after the query's status is true.
                            DownstreamPowerDeliverySupport = myPinnedUSBCInfo.DownstreamPowerDeliverySupport;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // False on any failure path.
            return DownstreamPowerDeliverySupport;
        }

        /// <summary>
        /// Determines if USB Type C peripheral supports sending video signals to DisplayPort.
        /// </summary>
        /// <returns>A boolean.</returns>
        public bool GetUsbDisplayPortSupport()
        {
            // False unless a successful query reports DisplayPortSupport.
            bool DisplayPortSupport = false;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Full configuration query for a single flag.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.DisplayPortSupport                  : " + myPinnedUSBCInfo.DisplayPortSupport);
                            // Copies the DisplayPort flag as the SDK set it.
                            DisplayPortSupport = myPinnedUSBCInfo.DisplayPortSupport;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // False whenever construction or the query fails.
            return DisplayPortSupport;
        }

        /// <summary>
        /// Determines if USB Type C peripheral supports sending video signals to Thunderbolt.
        /// </summary>
        /// <returns>A boolean.</returns>
        public bool GetUsbThunderboltSupport()
        {
            // False unless a successful query reports ThunderboltSupport.
            bool ThunderboltSupport = false;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Queries the whole configuration again, just for this flag.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.ThunderboltSupport                  : " + myPinnedUSBCInfo.ThunderboltSupport);
                            // Copied only after a true status.
                            ThunderboltSupport = myPinnedUSBCInfo.ThunderboltSupport;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // False on every failure path.
            return ThunderboltSupport;
        }

        /// <summary>
        /// Determines if USB Type C in DisplayPort Lane X2 is supported.
        /// </summary>
        /// <returns>A boolean.</returns>
        public bool GetUsbDisplayPortLaneX2Support()
        {
            // False unless a successful query reports DisplayPortLaneX2Support.
            bool DisplayPortLaneX2Support = false;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Separate query; the X2 and X4 lane flags come from one structure but are
                        // fetched by two calls.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.DisplayPortLaneX2Support                  : " + myPinnedUSBCInfo.DisplayPortLaneX2Support);
                            // Copies the X2 lane flag.
                            DisplayPortLaneX2Support = myPinnedUSBCInfo.DisplayPortLaneX2Support;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // False whenever the query or construction fails.
            return DisplayPortLaneX2Support;
        }

        /// <summary>
        /// Determines if USB Type C in DisplayPort Lane X4 is supported.
        /// </summary>
        /// <returns>A boolean.</returns>
        public bool GetUsbDisplayPortLaneX4Support()
        {
            // False unless a successful query reports DisplayPortLaneX4Support.
            bool DisplayPortLaneX4Support = false;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Separate query from the X2 getter above, although both read the same
                        // structure.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.DisplayPortLaneX4Support                  : " + myPinnedUSBCInfo.DisplayPortLaneX4Support);
                            // Copies the X4 lane flag.
                            DisplayPortLaneX4Support = myPinnedUSBCInfo.DisplayPortLaneX4Support;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // False on any failure path.
            return DisplayPortLaneX4Support;
        }

        /// <summary>
        /// Determines how much power the USB Port needs to faciliate the Hp PC.
        /// </summary>
        /// <returns>An integer.</returns>
        public int GetUsbMaxUpstreamPower()
        {
            // Stays 0 unless a successful query reports MaxUpstreamPower.
            int MaxUpstreamPower = 0;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Full configuration query for the upstream power figure.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.MaxUpstreamPower                  : " + myPinnedUSBCInfo.MaxUpstreamPower);
                            // Taken as reported, with no unit conversion or range check.
                            MaxUpstreamPower = myPinnedUSBCInfo.MaxUpstreamPower;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // Returns 0 on any failure path, which is also what a device reporting no upstream
            // power would give.
            return MaxUpstreamPower;
        }

        /// <summary>
        /// Determines how much power a port can provide to a peripheral or external device such as phone charge through USB port.
        /// </summary>
        /// <returns>An integer.</returns>
        public int GetUsbMaxDownstreamPower()
        {
            // Stays 0 unless a successful query reports MaxDownstreamPower.
            int MaxDownstreamPower = 0;

            try
            {
                Platform platform = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.Platform();
                try
                {
                    USBTypeCInfo myPinnedUSBCInfo = new USBTypeCInfo();
                    try
                    {
                        // Independent query; upstream and downstream power are each fetched by
                        // their own getter.
                        bool retValue = platform.GetUSBCConfiguration(ref myPinnedUSBCInfo);
                        Log.Info("Platform::GetUSBCConfiguration() return status: " + retValue.ToString());
                        if (retValue)
                        {
                            Log.Info("USBTypeCInfo.MaxDownstreamPower                  : " + myPinnedUSBCInfo.MaxDownstreamPower);
                            // Copied unchanged from the structure.
                            MaxDownstreamPower = myPinnedUSBCInfo.MaxDownstreamPower;
                        }
                    }
                    catch (Exception Exception)
                    {
                        Log.Error("Platform::USBTypeCInfo creation failed with Exception. Exception Details = " + Exception.ToString());
                    }
                }
                catch (Exception Exception)
                {
                    Log.Error("Platform creation failed with Exception. Exception Details = " + Exception.ToString());
                }
            }
            catch (Exception Exception)
            {
                Log.Fatal("Platform::GetUSBCConfiguration Exception Occurred. Exception Details = " + Exception.ToString());
            }

            // Returns 0 on any failure path.
            return MaxDownstreamPower;
        }

        /// <summary>
        /// Shows whether or not single scan codes are supported; device does not have single scan codes available.
        /// </summary>
        /// <returns>True if single scan code support is supported; otherwise
        /// will return false.</returns>
        public bool GetSingleScanCodeSupported()
        {
            // Only logged; the caller receives SingleScanCodeSupported instead.
            bool retValue = false;
            // Stays false unless the SDK writes true, so an exception yields false.
            bool SingleScanCodeSupported = false;

            try
            {
                // A new HotKeys command object is created for each call, as in the other scan-code
                // methods.
                HotKeys hotKeys = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.HotKeys();
                // Support comes back through the ref argument, and success through the return
                // value.
                retValue = hotKeys.GetSingleScanCodeSupported(ref SingleScanCodeSupported);
                Log.Info("hotKeys.GetSingleScanCodeSupported    : Return Status = " + retValue.ToString() + " Support Status = " + SingleScanCodeSupported.ToString());
            }
            catch (Exception Exception)
            {
                // Records failure for the closing log when HotKeys construction or the query
                // throws.
                retValue = false;
                Log.Fatal("hotKeys.GetSingleScanCodeSupported Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("GetSingleScanCodeSupported Command Status " + retValue.ToString());

            // Returned regardless of the status flag, so false covers both unsupported and failed
            // queries.
            return SingleScanCodeSupported;
        }

        /// <summary>
        /// Gets current indicated single scan code.
        /// </summary>
        /// <returns>Current indicated single scan code.</returns>
        public System.UInt64 GetSingleScanCode()
        {
            // Tracks the status of whichever SDK call ran last; it is only logged.
            bool retValue = false;
            // Stays 0 unless the support check passes and GetSingleScanCode writes a value.
            UInt64 singleScanCode = 0;

            try
            {
                HotKeys hotKeys = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.HotKeys();
                // Local to this call; support is re-queried every time rather than taken from
                // GetSingleScanCodeSupported.
                bool singleScanCodeSupported = false;

                // Checks support before reading, so the read is only attempted on devices that
                // report the feature.
                retValue = hotKeys.GetSingleScanCodeSupported(ref singleScanCodeSupported);
                if (retValue)
                {
                    // A successful query that reports no support skips the read and leaves the
                    // code at 0.
                    if (singleScanCodeSupported)
                    {
                        // The code is written through the ref argument; the returned value is
                        // whatever the SDK left there, even if this call reports false.
                        retValue = hotKeys.GetSingleScanCode(ref singleScanCode);
                        Log.Info("hotKeys.GetSingleScanCode             : Return Status = " + retValue.ToString() + " Single Scan Code Value Get = " + singleScanCode.ToString());
                    }
                    else
                    {
                        // Unsupported device: logged as an error and the method returns 0.
                        Log.Error("hotKeys.GetSingleScanCodeSupported    : Return Status = " + retValue.ToString() + " Support Status = " + singleScanCodeSupported.ToString());
                    }
                }
                else
                {
                    // The support query itself failed; singleScanCodeSupported is still false, and
                    // the method returns 0.
                    Log.Error("hotKeys.GetSingleScanCodeSupported    : Return Status = " + retValue.ToString() + " Support Status = " + singleScanCodeSupported.ToString());
                }
            }
            catch (Exception Exception)
            {
                retValue = false;
                Log.Fatal("hotKeys.GetSingleScanCode Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("GetSingleScanCode Command Status " + retValue.ToString());

            // 0 signals an unsupported device, a failed query or an exception alike.
            return singleScanCode;
        }

        /// <summary>
        /// Sets the single scan code.
        /// </summary>
        /// <param name="ulSingleScanCode">Single scan code to set.</param> 
        /// <returns>True if set single scan code is successful; otherwise
        /// will return false.</returns>
        public bool SetSingleScanCode(UInt64 ulSingleScanCode)
        {
            // Becomes the method's result, so it must end false on every path that does not set
            // the code.
            bool retValue = false;

            try
            {
                // Uses a new HotKeys object; the setter shares no state with the getters.
                HotKeys hotKeys = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.HotKeys();
                bool singleScanCodeSupported = false;

                // Same support check as GetSingleScanCode before anything is written.
                retValue = hotKeys.GetSingleScanCodeSupported(ref singleScanCodeSupported);
                if (retValue)
                {
                    // Clears the success of the support query, so an unsupported device returns
                    // false instead of the query's true.
                    retValue = false;
                    if (singleScanCodeSupported)
                    {
                        // The result of the write becomes the method's result, e.g. true when the
                        // SDK accepts the code.
                        retValue = hotKeys.SetSingleScanCode(ulSingleScanCode);
                        Log.Info("hotKeys.SetSingleScanCode             : Return Status = " + retValue.ToString() + " Single Scan Code Value Set = " + ulSingleScanCode.ToString());
                    }
                    else
                    {
                        // Logs the support status after the reset above, so the logged status
                        // reads false here.
                        Log.Error("hotKeys.GetSingleScanCodeSupported    : Return Status = " + retValue.ToString() + " Support Status = " + singleScanCodeSupported.ToString());
                    }
                }
                else
                {
                    // The support query failed; retValue is already false.
                    Log.Error("hotKeys.GetSingleScanCodeSupported    : Return Status = " + retValue.ToString() + " Support Status = " + singleScanCodeSupported.ToString());
                }

            }
            catch (Exception Exception)
            {
                // Any exception from construction, the query or the write makes the method return
                // false.
                retValue = false;
                Log.Fatal("hotKeys.SetSingleScanCode Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("GetSingleScanCode Command Status " + retValue.ToString());

            // True only when support was confirmed and SetSingleScanCode succeeded.
            return retValue;
        }

        /// <summary>
        /// Gets the last hot key pressed.
        /// </summary>
        /// <returns>Returns the last hot key pressed.</returns>
        public System.UInt64 GetLastHotKey()
        {
            // Only logged; the caller receives lastHotKey.
            bool retValue = false;
            // Stays 0 if HotKeys construction or the query throws.
            UInt64 lastHotKey = 0;

            try
            {
                // No support check is made before reading the last hot key, unlike the scan-code
                // methods.
                HotKeys hotKeys = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.HotKeys();
                // The value arrives through the ref argument and is returned even when the call
                // reports false.
                retValue = hotKeys.GetLastHotKey(ref lastHotKey);
                Log.Info("hotKeys.GetLastHotKey                 : Return Status = " + retValue.ToString() + " Last Hotkey Value = " + lastHotKey.ToString());
            }
            catch (Exception Exception)
            {
                retValue = false;
                Log.Fatal("hotKeys.GetLastHotKey Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("GetLastHotKey Scan Code Status " + retValue.ToString());

            // Returned as the SDK left it; the status is available only in the log.
            return lastHotKey;
        }

        /// <summary>
        /// Gets privacy-panel state ADV
        /// </summary>
        /// <returns>Returns the privacy-panel state ADV </returns>
        public int GetPrivacyPanelState()
        {
            // Holds the status of whichever step ran last and is only logged; the caller receives
            // privacyPanelState.
            bool retValue = false;
            // Returned as 0 on every failure path, the same code ConvertPrivacyPanelStateToInt
            // assigns to NONE.
            int privacyPanelState = 0;
            // Receives the SDK's XML reply; empty until GetState writes it.
            string privacyPanelStateString = string.Empty;

            try
            {
                // Each call builds its own PowerControl just to ask whether the custom capability
                // is available.
                PowerControl powerControl = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PowerControl();
                // The privacy-panel commands are tried only when PowerControl reports the custom
                // capability; otherwise the method logs and returns 0.
                retValue = powerControl.IsCustomCapabilityAvailable();
                if (retValue)
                {
                    // Created only after the capability check passes, so devices without it never
                    // construct PrivacyPanel.
                    PrivacyPanel privacyPanel = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PrivacyPanel();
                    // The SDK returns the state as an XML string through the ref argument, parsed
                    // below.
                    retValue = privacyPanel.GetState(ref privacyPanelStateString);
                    if (retValue)
                    {
                        Log.Debug("privacyPanel.GetState                : Return Status = " + retValue.ToString() + " Support Status = " + privacyPanelStateString);
                        // Exactly four bytes are needed because the XML helper rejects any other
                        // length. Only the first two are ever written, so bytes 2 and 3 stay zero
                        // in the log below.
                        byte[] dataBufferOutput = new byte[] { 0x00, 0x00, 0x00, 0x00 };
                        // Parses the Output/Data section of the reply into byte 0 (state code) and
                        // byte 1 (visibility), e.g. State ON with Visibility 3 gives {0xFE, 0x03,
                        // 0, 0}. Malformed XML or non-numeric Visibility text throws, and the
                        // handler below catches it.
                        retValue = ConvertPrivacyPanelStateOutputXmlToDataArray(privacyPanelStateString, dataBufferOutput);
                        if (retValue)
                        {
                            // Only the state byte is returned and the visibility in byte 1 is
                            // dropped; GetPrivacyPanelStateEx returns both. With State ON the
                            // caller gets 254.
                            privacyPanelState = dataBufferOutput[0];

                            // for debugging purposes only
                            Log.Info("privacyPanel.GetState                 : Return Status = " + retValue.ToString() + " Privacy Panel Status = " + privacyPanelState.ToString()
                                                    + " outputData[0] = " + dataBufferOutput[0].ToString()
                                                    + " outputData[1] = " + dataBufferOutput[1].ToString()
                                                    + " outputData[2] = " + dataBufferOutput[2].ToString()
                                                    + " outputData[3] = " + dataBufferOutput[3].ToString()
                                                    );
                        }
                        else
                        {
                            // Reached when no State element was found or its text matched none of
                            // the known names; the result stays 0.
                            Log.Error("ConvertPrivacyPanelStateOutputXmlToDataArray : Return Status = " + retValue.ToString());
                        }
                        // Logs the raw XML on both branches above, so the SDK's reply can be
                        // compared with the parsed values.
                        Log.Info("GetPrivacyPanelState Command Status String = " + privacyPanelStateString + "\n");
                    }
                    else
                    {
                        // GetState reported failure; the XML string, possibly empty, is logged and
                        // 0 is returned.
                        Log.Error("privacyPanel.GetState : Return Status = " + retValue.ToString() + " Support Status = " + privacyPanelStateString);
                    }
                }
                else
                {
                    // The capability is missing; no privacy-panel call is made.
                    Log.Error("powerControl.IsCustomCapabilityAvailable : Return Status = " + retValue.ToString());
                }
            }
            catch (Exception Exception)
            {
                retValue = false;
                // Catches exceptions from the SDK calls and from XML parsing inside the private
                // helpers.
                Log.Fatal("privacyPanel.GetState Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("GetPrivacyPanelState Command Status " + retValue.ToString());

            // Returns the decoded state code, or 0 when any step failed.
            return privacyPanelState;
        }

        /// <summary>
        /// Gets current privacy-panel state
        /// </summary>
        /// <returns>Returns the privacy-panel state</returns>
        public bool GetPrivacyPanelStateEx(ref int privacyPanelState, ref int visibilityLevel, ref bool support)
        {
            // Unlike GetPrivacyPanelState, this method returns the status itself and passes state,
            // visibility and support back through its ref parameters.
            bool retValue = false;
            // Filled by GetState with the XML reply that the helper parses.
            string privacyPanelStateString = string.Empty;
            // Local copy handed to GetSupported; it reaches the caller's support parameter only
            // when that query succeeds.
            bool supported = false;

            try
            {
                PowerControl powerControl = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PowerControl();
                // Both the support query and the state query below are gated by the custom
                // capability check.
                retValue = powerControl.IsCustomCapabilityAvailable();
                if (retValue)
                {
                    PrivacyPanel privacyPanel = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PrivacyPanel();

                    // Support is queried before the state, so an unsupported panel can return
                    // early without calling GetState.
                    retValue = privacyPanel.GetSupported(ref supported);
                    if (retValue)
                    {
                        // Written only when GetSupported succeeds; if that query fails, the
                        // caller's support value is left as passed in and execution still
                        // continues to GetState.
                        support = supported;
                        // Unsupported panel: both outputs are zeroed and the query's own status is
                        // returned.
                        if (false == supported)
                        {
                            privacyPanelState = 0;
                            visibilityLevel = 0;
                            // Returns true, since the query succeeded and the panel is simply
                            // unsupported. This early return skips the closing status log.
                            return retValue;
                        }
                    }

                    // Overwrites the status from GetSupported, so from here on the result reflects
                    // only the state query and the conversion.
                    retValue = privacyPanel.GetState(ref privacyPanelStateString);
                    if (retValue)
                    {
                        Log.Debug("privacyPanel.GetState                : Return Status = " + retValue.ToString() + " Support Status = " + privacyPanelStateString);

                        // Four bytes, as the helper requires; only indexes 0 and 1 are used here.
                        byte[] dataBufferOutput = new byte[] { 0x00, 0x00, 0x00, 0x00 };
                        // Throws on malformed XML or a non-numeric Visibility, which lands in the
                        // handler below with a false result.
                        retValue = ConvertPrivacyPanelStateOutputXmlToDataArray(privacyPanelStateString, dataBufferOutput);
                        if (retValue)
                        {
                            // Assigned only after a successful conversion; on any failure,
                            // privacyPanelState and visibilityLevel keep the values the caller
                            // passed in.
                            privacyPanelState = dataBufferOutput[0];
                            // Visibility from the Visibility element, masked to its low byte: 3
                            // stays 3 and 300 becomes 44. It is 0 when the element is absent.
                            visibilityLevel = dataBufferOutput[1];

                            // for debugging purposes only
                            Log.Info("privacyPanel.GetState                 : Return Status = " + retValue.ToString() + " Privacy Panel Status = " + privacyPanelState.ToString()
                                                    + " outputData[0] = " + dataBufferOutput[0].ToString()
                                                    + " outputData[1] = " + dataBufferOutput[1].ToString()
                                                    );
                        }
                        else
                        {
                            // No recognised State element was found; the outputs are left
                            // untouched and false is returned.
                            Log.Error("ConvertPrivacyPanelStateOutputXmlToDataArray : Return Status = " + retValue.ToString());
                        }
                        Log.Info("GetPrivacyPanelState Command Status String = " + privacyPanelStateString + "\n");
                    }
                    else
                    {
                        // GetState failed; false is returned and the ref outputs are not changed.
                        Log.Error("privacyPanel.GetState : Return Status = " + retValue.ToString() + " Support Status = " + privacyPanelStateString);
                    }
                }
                else
                {
                    // Capability missing: false is returned and none of the ref outputs is
                    // written.
                    Log.Error("powerControl.IsCustomCapabilityAvailable : Return Status = " + retValue.ToString());
                }
            }
            catch (Exception Exception)
            {
                retValue = false;
                // Covers exceptions from PowerControl, PrivacyPanel and XML parsing alike.
                Log.Fatal("privacyPanel.GetState Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("GetPrivacyPanelState Command Status " + retValue.ToString());

            // True only when the capability check, the state query and the XML conversion all
            // succeed, or when the panel is reported unsupported.
            return retValue;
        }

        /// <summary>
        /// Sets the privacy-panel state
        /// </summary>
        /// <param name="iStatus">privacy-panel state to set.</param> 
        /// <returns>True if set privacy-panel state is successful; otherwise
        /// will return false.</returns>
        public bool SetPrivacyPanelState(int iStatus)
        {
            // This initial true is replaced by the capability check before it can affect the
            // result.
            var retValue = true;

            try
            {
                // As with the getters, nothing is sent to the panel unless PowerControl reports
                // the custom capability.
                PowerControl powerControl = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PowerControl();
                // On false the method returns false without creating PrivacyPanel.
                retValue = powerControl.IsCustomCapabilityAvailable();
                if (retValue)
                {
                    // A fresh PrivacyPanel object is created for this single SetState call.
                    PrivacyPanel privacyPanel = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PrivacyPanel();

                    // Maps the numeric code to its name, e.g. 0xFE to ON. An unknown code becomes
                    // the string Invalid and is still passed to SetState.
                    var syncStatusStr = ConvertPrivacyPanelStateToString(iStatus);
                    // Sends the bare state name rather than the XML document that
                    // SetPrivacyPanelStateEx builds; what the SDK does with each form is
                    // determined inside PrivacyPanel.
                    retValue = privacyPanel.SetState(syncStatusStr);
                    Log.Info("privacyPanel.SetState                 : Return Status = " + retValue.ToString() + " Set Status = " + syncStatusStr);
                }
                else
                {
                    Log.Error("powerControl.IsCustomCapabilityAvailable : Return Status = " + retValue.ToString());
                }
            }
            catch (Exception Exception)
            {
                // An exception from construction, conversion or SetState makes the method return
                // false.
                retValue = false;
                Log.Fatal("privacyPanel.SetState Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("SetPrivacyPanelState Command Status " + retValue.ToString());

            // Mirrors the SetState status when the capability is present, and false otherwise.
            return retValue;
        }

        /// <summary>
        /// Sets the privacy-panel state
        /// </summary>
        /// <param name="iStatus">privacy-panel state to set.</param> 
        /// <returns>True if set privacy-panel state is successful; otherwise
        /// will return false.</returns>
        public bool SetPrivacyPanelStateEx(int iStatus, int adjustment)
        {
            // Replaced by the capability check before it is used.
            var retValue = true;

            try
            {
                PowerControl powerControl = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PowerControl();
                // Nothing is built or sent unless PowerControl reports the custom capability.
                retValue = powerControl.IsCustomCapabilityAvailable();
                if (retValue)
                {
                    PrivacyPanel privacyPanel = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PrivacyPanel();

                    // Same mapping as in SetPrivacyPanelState, e.g. 0xFD to MAX and any unknown
                    // code to Invalid.
                    var syncStatusStr = ConvertPrivacyPanelStateToString(iStatus);
                    // Only 1 means Increase; every other value, including 0 and negatives, sends
                    // Decrease.
                    var adjustmentStr = (adjustment == 1) ? "Increase" : "Decrease";

                    // Builds the request with an Input/Data element carrying State and Adjustment,
                    // matching the Output/Data layout that the read side parses. For iStatus 0xFD
                    // and adjustment 1 the Data element holds MAX and Increase.
                    var commandXmlData = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                                         "<SetPrivacyPanelStateInput xmlns=\"schemas-hp-com.casl\">" +
                                         "<Input>" +
                                         "<Data>" +
                                         $"<State>{syncStatusStr}</State>" +
                                         $"<Adjustment>{adjustmentStr}</Adjustment>" +
                                         "</Data>" +
                                         "</Input>" +
                                         "</SetPrivacyPanelStateInput>";

                    // The full XML document is passed where SetPrivacyPanelState passes only a
                    // state name.
                    retValue = privacyPanel.SetState(commandXmlData);
                    // Logs the whole request, so the exact XML sent can be inspected.
                    Log.Info("privacyPanel.SetState                 : Return Status = " + retValue.ToString() + " Set Status = " + commandXmlData);
                }
                else
                {
                    Log.Error("powerControl.IsCustomCapabilityAvailable : Return Status = " + retValue.ToString());
                }
            }
            catch (Exception Exception)
            {
                retValue = false;
                // Any exception makes the method return false.
                Log.Fatal("privacyPanel.SetState Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("SetPrivacyPanelStateEx Command Status " + retValue.ToString());

            return retValue;
        }


        /// <summary>
        /// Gets the smart adapter status.
        /// </summary>
        /// <returns>Returns the smart adapter status.</returns>
        public System.UInt64 GetSmartAdapterStatus()
        {
            // Only logged; the caller receives smartAdapterStatus.
            bool retValue = false;
            // Stays 0 when the capability is missing or an exception occurs.
            UInt64 smartAdapterStatus = 0;

            try
            {
                PowerControl powerControl = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.PowerControl();
                // As with the privacy-panel calls, the smart adapter is queried only when
                // PowerControl reports the custom capability.
                retValue = powerControl.IsCustomCapabilityAvailable();
                if (retValue)
                {
                    // Created only after the capability check succeeds.
                    SmartAdapter smartAdapter = new Hp.Bridge.Client.SDKs.CaslSDK.Commands.SmartAdapter();
                    // The raw status arrives through the ref argument and is returned without
                    // decoding its bits.
                    retValue = smartAdapter.GetStatus(ref smartAdapterStatus);
                    Log.Info("smartAdapter.GetStatus                : Return Status = " + retValue.ToString() + " Smart Adapter Status = " + smartAdapterStatus.ToString());
                }
                else
                {
                    // Capability missing: the method returns 0 without querying the adapter.
                    Log.Error("powerControl.IsCustomCapabilityAvailable : Return Status = " + retValue.ToString());
                }
            }
            catch (Exception Exception)
            {
                retValue = false;
                // Exceptions from either command object end here, leaving the status as it was
                // before the throw.
                Log.Fatal("smartAdapter.GetStatus Exception Occurred. Exception Details = " + Exception.ToString());
            }

            Log.Info("GetSmartAdapterStatus Command Status " + retValue.ToString());

            // 0 when the capability is missing or an exception occurred; after a false status, the
            // value is whatever the SDK left in it.
            return smartAdapterStatus;
        }

        /// <summary>
        /// Lets a host check that registration-free COM activation works.
        /// </summary>
        /// <param name="message">Message to log.</param>
        public void RegFreeCOMHello(string message)
        {
            // No SDK call is made, so the logged line shows only that the object was activated and
            // that logging works.
            Log.Info("RegFreeCOMHello : " + message);
        }
        #endregion

        #region Interface Private Methods

        /// <summary>
        /// Maps the numeric privacy-panel codes used by COM callers to the state names the SDK
        /// exchanges. ConvertPrivacyPanelStateToInt does the reverse for the same seven names.
        /// </summary>
        private string ConvertPrivacyPanelStateToString(int nState)
        {
            string szState = String.Empty;
            // Codes count down from 0xFF (OFF) to 0xFA (RESERVED), with 0x00 for NONE; any other
            // value, e.g. 1 or 0x100, falls to the default.
            switch (nState)
            {
                case 0x00:
                    {
                        szState = "NONE";
                    }
                    break;

                case 0xFF:
                    {
                        szState = "OFF";
                    }
                    break;

                case 0xFE:
                    {
                        szState = "ON";
                    }
                    break;

                case 0xFD:
                    {
                        szState = "MAX";
                    }
                    break;

                case 0xFC:
                    {
                        szState = "FSVENABLED";
                    }
                    break;
                case 0xFB:
                    {
                        szState = "FSVDISABLED";
                    }
                    break;

                case 0xFA:
                    {
                        szState = "RESERVED";
                    }
                    break;

                // Invalid is returned as a name rather than signalled as an error, so both setters
                // forward it to the SDK unchanged.
                default:
                    {
                        szState = "Invalid";
                    }
                    break;
            }

            // Logs every conversion, including Invalid results, together with the input code.
            Log.Info("ConvertPrivacyPanelStateToString : Return Status = " + szState + " State = " + nState.ToString());

            return szState;
        }

        /// <summary>
        /// Returns false for an unrecognised name and leaves nState untouched, so the caller's
        /// initial value, 0 in the XML helper, survives.
        /// </summary>
        private bool ConvertPrivacyPanelStateToInt(string szState, ref int nState)
        {
            bool retValue = true;

            // Trimming and upper-casing make the match ignore case and surrounding whitespace,
            // e.g. " On " gives 0xFE.
            switch (szState.Trim().ToUpper())
            {
                case "NONE":
                    {
                        nState = 0x00;
                    }
                    break;

                case "OFF":
                    {
                        nState = 0xFF;
                    }
                    break;

                case "ON":
                    {
                        nState = 0xFE;
                    }
                    break;

                case "MAX":
                    {
                        nState = 0xFD;
                    }
                    break;

                case "FSVENABLED":
                    {
                        nState = 0xFC;
                    }
                    break;

                case "FSVDISABLED":
                    {
                        nState = 0xFB;
                    }
                    break;

                case "RESERVED":
                    {
                        nState = 0xFA;
                    }
                    break;

                // Reports failure without writing nState; the caller decides what an unknown name
                // means.
                default:
                    {
                        retValue = false;
                    }
                    break;
            }

            // Logs nState even on failure, when it still holds the caller's value.
            Log.Info("ConvertPrivacyPanelStateToInt : Return Status = " + retValue.ToString() + " State (String) = " + szState + " State (Int) = " + nState.ToString());

            return retValue;
        }

        /// <summary>
        /// Maps an adjustment name to a code: NONE to 0x00, DECREASE to 0xFE, INCREASE to 0xFF.
        /// Unknown names return false and leave nAdjustment unchanged.
        /// </summary>
        private bool ConvertPrivacyPanelAdjustmentToInt(string szAdjustment, ref int nAdjustment)
        {
            bool retValue = true;

            // Matched after trimming and upper-casing, so "increase" and " Increase " both give
            // 0xFF.
            switch (szAdjustment.Trim().ToUpper())
            {
                case "NONE":
                    {
                        nAdjustment = 0x00;
                    }
                    break;

                case "DECREASE":
                    {
                        nAdjustment = 0xFE;
                    }
                    break;

                case "INCREASE":
                    {
                        nAdjustment = 0xFF;
                    }
                    break;

                // No code is written for an unknown name; only the false result reports it.
                default:
                    {
                        retValue = false;
                    }
                    break;
            }

            // Logs the adjustment code even on failure, when it still holds the caller's value.
            Log.Info("ConvertPrivacyPanelAdjustmentToInt : Return Status = " + retValue.ToString() + " Adjustment (String) = " + szAdjustment + " Adjustment (Int) = " + nAdjustment.ToString());

            return retValue;
        }

        /// <summary>
        /// Fixes the section name to Output, the part of an SDK reply that carries the data, so the
        /// getters need not pass it.
        /// </summary>
        private bool ConvertPrivacyPanelStateOutputXmlToDataArray(string xmlString, byte[] byteInputData)
        {
            // Passes the caller's array straight through, so the bytes written by the parser land
            // in the getter's own buffer.
            return ConvertPrivacyPanelStateXmlToDataArray(xmlString, "Output", byteInputData);
        }

        /// <summary>
        /// Parses a privacy-panel XML document and packs its state code into byte 0 and its
        /// visibility into byte 1 of a four-byte array, returning whether a recognised state was
        /// found.
        /// </summary>
        private bool ConvertPrivacyPanelStateXmlToDataArray(string xmlString, string strNodeType, byte[] byteInputData)
        {
            // Set true only by a successful State conversion; a document without State returns
            // false.
            bool retValue = false;

            // A null or empty string, or an array of any length other than four, returns false
            // without parsing and leaves the array unchanged.
            if (!string.IsNullOrEmpty(xmlString) && byteInputData.Length == 4)
            {
                // Default used if no State element converts; ConvertPrivacyPanelStateToInt writes
                // it only on a recognised name.
                int state = 0;
                // Stays 0 when the reply has no Visibility element.
                int visibility = 0;

                // A new document is loaded for each conversion; nothing is kept between calls.
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver set, XmlDocument does not fetch external DTDs or entities
                // referenced by the reply.
                xmlDoc.XmlResolver = null;
                // Throws XmlException on malformed input. This helper does not catch it, so the
                // calling method's handler logs it and reports failure.
                xmlDoc.LoadXml(xmlString);

                // Only direct children of the root are scanned, following the
                // Root/Output/Data/field nesting; the root element's own name is not checked.
                foreach (XmlNode childNode in xmlDoc.DocumentElement.ChildNodes)
                {
                    // Matching here is exact and case-sensitive and uses the qualified name, so a
                    // prefixed element would not match.
                    if (childNode.Name == strNodeType) // nodes are either Input, Output, or Error
                    {
                        foreach (XmlNode childNode2 in childNode.ChildNodes)
                        {
                            // Fields are read only from a Data child of the matched section; other
                            // children are skipped.
                            if (childNode2.Name == "Data")
                            {
                                foreach (XmlNode childNode3 in childNode2.ChildNodes)
                                {
                                    // Field names inside Data are matched after trimming and
                                    // upper-casing, so State, STATE and state all count; unknown
                                    // fields are ignored.
                                    switch (childNode3.Name.Trim().ToUpper())
                                    {
                                        case "STATE":
                                            {
                                                // The result depends on the last State element seen;
                                                // an unrecognised name sets it false even if an
                                                // earlier State succeeded.
                                                retValue = ConvertPrivacyPanelStateToInt(childNode3.InnerText, ref state);
                                            }
                                            break;
                                        case "VISIBILITY":
                                            {
                                                // Int32.Parse throws on non-numeric or out-of-range
                                                // text, and the exception propagates to the caller's
                                                // handler. A later Visibility element overwrites an
                                                // earlier one.
                                                visibility = Int32.Parse(childNode3.InnerText);
                                            }
                                            break;

                                        default:
                                            {
                                                // Blank
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Success hinges only on a recognised State; without one the array is not touched,
                // even if Visibility was parsed.
                if (retValue)
                {
                    // Masking keeps the low eight bits: state 0xFE is stored as 254, and a
                    // visibility of 260 is stored as 4.
                    byteInputData[0] = (byte)(0xFF & state);        // State
                    byteInputData[1] = (byte)(0xFF & visibility);   // Visibility Level
                }
            }

            // True only if the input was valid, parsed without throwing, and held a recognised
            // State.
            return retValue;
        }

        #endregion
    }
}
