/*
 * Reads three machine identifiers, each first from a WMI query and otherwise from a fallback
 * source. Null and empty results count alike, and a getter throws HardwareInformationException
 * when no source gives text. The private helpers swallow errors and return null.
 */
using System;
using System.IO;
using System.Management;
using Microsoft.Win32;

namespace RalmeRex
{
    public class HardwareInformation
    {
        public string GetProcessorId()
        {
            string code = _GetValueFromWMI("SELECT ProcessorId FROM Win32_Processor");
            // The registry fallback gives the processor name rather than the WMI id, so the
            // returned identifier changes when the source switches.
            if(code == null || code == "") code = _GetValueFromRegistry("HKEY_LOCAL_MACHINE\\HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0", "ProcessorNameString");
            if (code == null || code == "") throw new HardwareInformationException("Could not get Processor Id");
            return code;
        }

        public string GetVolumeSerialNumber()
        {
            string code = _GetValueFromWMI("SELECT VolumeSerialNumber FROM Win32_LogicalDisk WHERE DeviceID='C:' ");
            
            if(code == null || code == "")
            {
                try
                {
                    // Falls back to drive C's total size as text, then to a fixed value.
                    code = new DriveInfo("C").TotalSize.ToString();
                }
                catch
                {
                    code = "1234";
                }
            }
            if (code == null || code == "") throw new HardwareInformationException("Could not get c: serial number");
            return code;
        }

        public string GetWindowsInstallDate()
        {
            string code = _GetValueFromWMI("SELECT InstallDate FROM Win32_OperatingSystem");
            // Convert.ToString renders the registry value, so its text need not match the WMI
            // form.
            if(code == null || code == "") code = _GetValueFromRegistry("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "InstallDate");
            if (code == null || code == "") throw new HardwareInformationException("Could not get Windows install date");
            return code;
        }

        /// <summary>
        /// Returns the first string-valued property of the first result object, or null if there is
        /// none.
        /// </summary>
        private string _GetValueFromWMI(string sql)
        {
            try
            {
                var searcher = new ManagementObjectSearcher(sql);
                foreach (ManagementObject mo in searcher.Get())
                {
                    foreach (PropertyData data in mo.Properties)
                    {
                        if (data.Value is string)
                        {
                            return (string)data.Value;
                        }
                    }
                }
            }
            catch{}
            return null;
        }

        private string _GetValueFromRegistry(string key, string value)
        {
            try
            {
                // A missing value comes back null and converts to an empty string.
                return Convert.ToString(Registry.GetValue(key, value, null));
            }
            catch { }
            return null;
        }
    }
}
