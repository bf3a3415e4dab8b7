/*
 * HardwareProperties reads WMI classes through System.Management. For one class and a list of
 * property names it builds one string per property, joining values from several instances with ';'
 * and using '?' where a value cannot be read. Evaluate turns a flags enum value into those
 * property names, so the enum member names must match WMI property names. Each Get method pairs
 * one WMI class with its enum, and the disk drive read is limited to DeviceID \\.\PHYSICALDRIVE0.
 */
using Jalnolio.Licensing.Components.HardwareIdentities;
using System;
using System.Collections.Generic;
using System.Management;

namespace Jalnolio.Licensing.Library
{
    internal static class HardwareProperties
    {
        /// <summary>
        /// Public and mutable; changing either changes the fingerprint text and therefore its hash.
        /// </summary>
        public static string UNFINDED_SYMBOL = "?";
        public static string JOIN_SYMBOL = ";";


        private static ManagementObjectCollection ManagementClass(string wmiClass)
        {
            ManagementClass mc = new ManagementClass(wmiClass);
            return mc.GetInstances();
        }

        private static Dictionary<string, string> ProvideProperties(string wmiClass, List<string> keys, object condition = null)
        {
            Dictionary<string, string> pp = new Dictionary<string, string>();

            // Every key starts empty, so a class with no instances yields an empty string for each
            // property.
            foreach (var item in keys)
            {
                pp.Add(item, string.Empty);
            }

            foreach (var mgtObj in HardwareProperties.ManagementClass(wmiClass))
            {

                try
                {
                    // The condition is a boxed KeyValuePair; an instance whose property text
                    // differs is skipped.
                    if (condition != null)
                    {
                        KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)condition;

                        if (mgtObj.GetPropertyValue(kvp.Key).ToString() != kvp.Value)
                        {
                            continue;
                        }
                    }
                }
                catch
                {
                    //ignore
                }


                // pp.Count equals keys.Count here, because a duplicate name would already have
                // thrown in Add.
                for (int i = 0; i < pp.Count; i++)
                {
                    string propValue;

                    try
                    {
                        propValue = mgtObj.GetPropertyValue(keys[i]).ToString();
                    }
                    catch
                    {
                        // A missing property, or a null value whose ToString throws, is recorded
                        // as the unfound symbol.
                        propValue = HardwareProperties.UNFINDED_SYMBOL;
                    }

                    // Later instances are prefixed with ';': two processors "X" and "Y" give
                    // "X;Y". If the first value was empty the entry is still empty, so "" then "Y"
                    // gives "Y".
                    if (!string.IsNullOrEmpty(pp[keys[i]]))
                    {
                        propValue = HardwareProperties.JOIN_SYMBOL + propValue;
                    }


                    pp[keys[i]] += propValue;
                }
            }


            return pp;
        }
        
        /// <summary>
        /// A zero value selects every member name. Otherwise a member is selected when all its bits
        /// are present in evalue, and HasFlag is always true for a member equal to 0.
        /// </summary>
        private static List<string> Evaluate(Type source, Enum evalue)
        {
            int numvaluedata = (int)Convert.ChangeType(evalue, Enum.GetUnderlyingType(source));

            List<string> valueProps = new List<string>();

            foreach (var item in Enum.GetValues(source))
            {
                if (numvaluedata == 0 || evalue.HasFlag((Enum)item))
                {
                    valueProps.Add(item.ToString());
                }
            }

            return valueProps;
        }

        public static Dictionary<string, string> GetProcessor(Processor processor = Processor.None)
        {
            return HardwareProperties.ProvideProperties("Win32_Processor", HardwareProperties.Evaluate(typeof(Processor), processor));
        }

        public static Dictionary<string, string> GetBIOS(BIOS bios = BIOS.None)
        {
            return HardwareProperties.ProvideProperties("Win32_BIOS", HardwareProperties.Evaluate(typeof(BIOS), bios));
        }

        public static Dictionary<string, string> GetDiskDrive(DiskDrive diskdrive = DiskDrive.None)
        {
            // Only the instance whose DeviceID is exactly \\.\PHYSICALDRIVE0 contributes.
            return HardwareProperties.ProvideProperties("Win32_DiskDrive", HardwareProperties.Evaluate(typeof(DiskDrive), diskdrive), new KeyValuePair<string, string>("DeviceID", "\\\\.\\PHYSICALDRIVE0"));
        }

        public static Dictionary<string, string> GetBaseBoard(BaseBoard baseboard = BaseBoard.None)
        {
            return HardwareProperties.ProvideProperties("Win32_BaseBoard", HardwareProperties.Evaluate(typeof(BaseBoard), baseboard));
        }

        public static Dictionary<string, string> GetComputerSystem(ComputerSystem computersystem = ComputerSystem.None)
        {
            return HardwareProperties.ProvideProperties("Win32_ComputerSystem", HardwareProperties.Evaluate(typeof(ComputerSystem), computersystem));
        }

        public static Dictionary<string, string> GetComputerSystemProduct(ComputerSystemProduct computersystemproduct = ComputerSystemProduct.None)
        {
            return HardwareProperties.ProvideProperties("Win32_ComputerSystemProduct", HardwareProperties.Evaluate(typeof(ComputerSystemProduct), computersystemproduct));
        }
    }
}
