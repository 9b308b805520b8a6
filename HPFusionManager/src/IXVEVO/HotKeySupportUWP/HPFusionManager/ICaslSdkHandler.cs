/*
 * Declares a set of byte-count constants and a COM-visible interface whose methods read or set
 * USB, scan-code, hotkey, privacy-panel and adapter values on an implementing class.
 */
using System;
using System.Runtime.InteropServices;

namespace IXVEVO.HotKeySupportUWP.HPFusionManager
{
    /// <summary>
    /// Each member's value equals the number in its name, so casting it to int gives that byte
    /// count.
    /// </summary>
    internal enum InputOutputDataBytes
    {
        Bytes0 = 0,
        Bytes1 = 1,
        Bytes4 = 4, 
        Bytes6 = 6,
        Bytes8 = 8,
        Bytes128 = 128
    }    

    /// <summary>
    /// Vtable slots follow declaration order, so adding or reordering methods breaks native callers
    /// built against this GUID.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("D03C2FC5-7E7E-4BE1-85C6-C579F534AECA")]
    public interface ICaslSdkHandler
    {
        bool GetUsbcSupported();

        int GetNumberOfUsbPorts();

        int GetSizeOfUsbPort();

        bool GetBasicUsbSupport();

        bool GetUsb31Gen2Support();

        bool GetUsbUpstreamPowerDeliverySupport();

        bool GetUsbDownstreamPowerDeliverySupport();

        bool GetUsbDisplayPortSupport();

        bool GetUsbThunderboltSupport();

        bool GetUsbDisplayPortLaneX2Support();

        bool GetUsbDisplayPortLaneX4Support();

        int GetUsbMaxUpstreamPower();

        int GetUsbMaxDownstreamPower();

        bool GetSingleScanCodeSupported();

        ulong GetSingleScanCode();

        bool SetSingleScanCode(ulong ulSingleScanCode);

        ulong GetLastHotKey();

        int GetPrivacyPanelState();

        bool SetPrivacyPanelState(int iStatus);

        /// <summary>
        /// The three ref arguments return values to the caller, separately from the bool result.
        /// </summary>
        bool GetPrivacyPanelStateEx(ref int privacyPanelState, ref int visibilityLevel, ref bool support);

        bool SetPrivacyPanelStateEx(int iStatus, int adjustment);

        ulong GetSmartAdapterStatus();

        void RegFreeCOMHello(string message);
    }

}
