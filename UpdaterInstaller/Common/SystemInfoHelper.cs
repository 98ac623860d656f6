/*
 * Gathers machine details through WMI and the network interfaces, and reads and writes license,
 * multi-client and POS-number settings as values under one current-user registry key. The license
 * and POS-number writers first make sure the key exists, then open it for writing and set the
 * value; the two license writers read the value back to report whether it was saved. Readers open
 * the same key, fetch the value by its full key path and decrypt it, returning false, an empty
 * string, an empty list or null when the key or value is absent. The Drop methods remove single
 * values or the whole key.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows;
using System.Text;

namespace UpdaterInstaller.Common
{
    /// <summary>
    /// Reads machine details and keeps this program's settings under HKCU\SOFTWARE\SelviNix. Every
    /// stored value is written encrypted through SecurityHandler and is decrypted on read.
    /// </summary>
    public static class SystemInfoHelper
    {
        /// <summary>
        /// Rereads the registry and decrypts on every access; nothing is cached.
        /// </summary>
        public static bool IsMultiClientSetInRegistry
        {
            get { return GetMultiClientFlagFromRegistry(); }
        }

        /// <summary>
        /// Each access parses the stored value anew and returns a new list, so edits to the
        /// returned list are not written back.
        /// </summary>
        public static List<MultiLicense> MultiLicenses
        {
            get { return GetMultiClientLicenses(); }
        }

        public static string GetOSInfo()
        {
            try
            {
                // First() throws when WMI returns no rows; that, like any other WMI failure, falls
                // into the catch and yields "Unknown".
                ManagementObject os = new ManagementObjectSearcher("select * from Win32_OperatingSystem").Get().Cast<ManagementObject>().First();
                // Joins caption and version with one space: a Caption of "X" and a Version of "Y"
                // give "X Y".
                return (string)os["Caption"] + " " + (string)os["Version"];

            }
            catch
            {
                return "Unknown";
            }
        }

        public static string GetCPUInfo()
        {
            try
            {
                ManagementObject processor = new ManagementObjectSearcher("select * from Win32_Processor").Get().Cast<ManagementObject>().First();

                // Replaces the plain-text (TM), (R) and (C) markers, in either case, with their
                // symbols and shrinks runs of spaces: "Brand(R) Model(TM)" becomes "Brand®
                // Model™", and a run of five spaces becomes one, four collapsing first and the
                // remaining pair next. A null Name fails on Replace and ends in the catch.
                return ((string)processor["Name"]).Replace("(TM)", "™")
                                           .Replace("(tm)", "™")
                                           .Replace("(R)", "®")
                                           .Replace("(r)", "®")
                                           .Replace("(C)", "©")
                                           .Replace("(c)", "©")
                                           .Replace("    ", " ")
                                           .Replace("  ", " ");
            }
            catch
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Returns the physical address of the first interface, in enumeration order, whose status
        /// is Up, as hex digits without separators; returns an empty string when no interface is
        /// up.
        /// </summary>
        public static string GetPosKey()
        {
            string posKey = string.Empty;
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus == OperationalStatus.Up)
                {
                    posKey = nic.GetPhysicalAddress().ToString();
                    break;
                }
            }

            return posKey;
        }

        private static bool GetMultiClientFlagFromRegistry()
        {
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                // Registry.GetValue takes a full key path, which selvinixSubKey.Name supplies
                // because it starts with HKEY_CURRENT_USER; it returns the null default when the
                // value is missing.
                object regObj = Registry.GetValue(selvinixSubKey.Name, "IsMultiClient", null);
                if (regObj != null)
                {
                    string regVal = SecurityHandler.Decrypt(regObj.ToString());
                    selvinixSubKey.Dispose();
                    // Only a decrypted "1" counts as on, matching what
                    // SetMultiClientFlagInRegistry writes; any other text reads as false.
                    return regVal == "1";
                }
                selvinixSubKey.Dispose();
            }

            return false;
        }

        public static void SetMultiClientFlagInRegistry(bool isMultiClientChecked)
        {
            // Unlike the license and POS setters, this method does not create the key first, so
            // when SelviNix is absent nothing is written.
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                string regValStr = SecurityHandler.Encrypt(isMultiClientChecked ? "1" : "0");
                selvinixSubKey.SetValue("IsMultiClient", regValStr);
                selvinixSubKey.Dispose();
            }
        }

        public static string GetMainLicenseKey()
        {
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                object regObj = Registry.GetValue(selvinixSubKey.Name, "LicenseKey", null);
                if (regObj != null)
                {
                    // SetLicenseKey strips dashes before storing, so the key comes back without
                    // them.
                    string regVal = SecurityHandler.Decrypt(regObj.ToString());
                    selvinixSubKey.Dispose();
                    return regVal;
                }
                selvinixSubKey.Dispose();
            }
            return string.Empty;
        }

        private static List<MultiLicense> GetMultiClientLicenses()
        {
            List<MultiLicense> resultLicenses = new List<MultiLicense>();
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                object regObj = Registry.GetValue(selvinixSubKey.Name, "MultiLicenseKey", null);
                if (regObj != null)
                {
                    // The decrypted text holds entries joined by "###", as SetMultiLicenseKey
                    // writes them, and each entry holds fields joined by "~~~"; for example
                    // "a~~~b~~~c~~~d###e~~~f~~~g~~~h" yields two licenses.
                    string[] regValStr = SecurityHandler.Decrypt(regObj.ToString()).Split(new string[] { "###" }, StringSplitOptions.None);
                    foreach (string part in regValStr)
                    {
                        string[] splitPart = part.Split(new string[] { "~~~" }, StringSplitOptions.None);
                        // Only the first four fields are used; an entry with fewer than four makes
                        // the indexing throw IndexOutOfRangeException, which nothing here catches.
                        MultiLicense multiLicenseItem = new MultiLicense(splitPart[0], splitPart[1], splitPart[2], splitPart[3]);
                        resultLicenses.Add(multiLicenseItem);
                    }
                }
                selvinixSubKey.Dispose();
            }
            return resultLicenses;
        }

        /// <summary>
        /// Создает каталог программы в реестре
        /// </summary>
        static void CreateOrCheckSelviNixRegistryFolder()
        {
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey == null)
            {
                // The created key is disposed at once because callers reopen it writable
                // themselves; when the key already existed, only the handle opened above is
                // disposed.
                Registry.CurrentUser.CreateSubKey("SOFTWARE\\SelviNix")?.Dispose();
            }
            selvinixSubKey?.Dispose();
        }

        /// <summary>
        /// Записывает лицензионный ключ в реестр после успешной проверки
        /// </summary>
        /// <param name="licenseKey">
        /// Лицензионный ключ
        /// </param>
        public static bool SetLicenseKey(string licenseKey)
        {
            // Ensures the key exists, so the writable open below returns a key rather than null.
            CreateOrCheckSelviNixRegistryFolder();

            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                // Dashes are stripped before encryption, so "ABCD-EFGH" is stored as the
                // encryption of "ABCDEFGH".
                string keyVal = SecurityHandler.Encrypt(licenseKey.Replace("-", ""));
                selvinixSubKey.SetValue("LicenseKey", keyVal);
                // Reads the value back and compares it with what was written; this comparison is
                // the result returned to the caller.
                bool checkSaving = ((string)selvinixSubKey.GetValue("LicenseKey") == keyVal);
                selvinixSubKey.Dispose();
                return checkSaving;
            }
            return false;
        }

        /// <summary>
        /// Записывает мультилицензии в реестр после успешной проверки
        /// </summary>
        /// <param name="licenses">
        /// Список мультилицензий
        /// </param>
        public static bool SetMultiLicenseKey(List<string> licenses)
        {
            CreateOrCheckSelviNixRegistryFolder();

            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                StringBuilder sb = new StringBuilder();
                // Skips empty entries and joins the rest with "###", so ["A", "", "B"] gives
                // "A###B"; a list holding only empty strings stores the encryption of an empty
                // string. Entries are stored as given, so each must already carry the
                // "~~~"-separated fields that GetMultiClientLicenses splits.
                for (int i = 0; i < licenses.Count; i++)
                {
                    if (!licenses[i].Equals(string.Empty))
                    {
                        if (sb.Length == 0)
                        {
                            sb.Append(licenses[i]);
                        }
                        else
                        {
                            sb.Append("###");
                            sb.Append(licenses[i]);
                        }
                    }
                }
                string keyVal = SecurityHandler.Encrypt(sb.ToString());
                selvinixSubKey.SetValue("MultiLicenseKey", keyVal);
                bool checkSaving = ((string)selvinixSubKey.GetValue("MultiLicenseKey") == keyVal);
                selvinixSubKey.Dispose();
                return checkSaving;
            }
            return false;
        }

        /// <summary>
        /// Записывает в реестр номер кассы для дальнейшего "прилипания" к нему при запуске SelviNix Stars
        /// </summary>
        /// <param name="posNumber">
        /// Номер кассы
        /// </param>
        public static void SetPosNumber(int posNumber)
        {
            CreateOrCheckSelviNixRegistryFolder();

            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                // Stored as the encrypted decimal text of the number; 3 is stored as the
                // encryption of "3".
                string strPosNumber = SecurityHandler.Encrypt(posNumber.ToString());
                selvinixSubKey.SetValue("PosNumber", strPosNumber);
                selvinixSubKey.Dispose();
            }
        }

        /// <summary>
        /// Получает номер кассы из реестра
        /// </summary>
        public static int? GetPosNumber()
        {
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                object regObj = Registry.GetValue(selvinixSubKey.Name, "PosNumber", null);
                // The handle is disposed before parsing because only the value already read is
                // needed.
                selvinixSubKey.Dispose();
                int resultPosNumber;
                // Returns null when the value is missing or its decrypted text does not parse as
                // an int.
                if (regObj != null && int.TryParse(SecurityHandler.Decrypt(regObj.ToString()), out resultPosNumber)) return resultPosNumber;
            }
            return null;
        }

        /// <summary>
        /// Удаляет ключ лицензии из реестра
        /// </summary>
        public static void DropLicenseKey()
        {
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                // DeleteValue with a single argument throws ArgumentException when LicenseKey is
                // absent.
                selvinixSubKey.DeleteValue("LicenseKey");
            }
            selvinixSubKey?.Dispose();
        }

        public static void DropMultiLicenseKey()
        {
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix", true);
            if (selvinixSubKey != null)
            {
                // As in DropLicenseKey, this throws ArgumentException when MultiLicenseKey is
                // absent.
                selvinixSubKey.DeleteValue("MultiLicenseKey");
            }
            selvinixSubKey?.Dispose();
        }

        public static void DropRegistryDirectory()
        {
            // The parent SOFTWARE key is opened writable because deleting a subkey needs write
            // access on its parent; the name check below ignores case, as registry key names do.
            RegistryKey selvinixSubKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
            // Checked first because DeleteSubKey throws for a missing subkey. It also throws if
            // SelviNix has subkeys of its own; values stored in it are deleted with it.
            if (selvinixSubKey != null && selvinixSubKey.GetSubKeyNames().Contains("SelviNix", StringComparer.OrdinalIgnoreCase))
            {
                selvinixSubKey.DeleteSubKey("SelviNix");
            }
            selvinixSubKey?.Dispose();
        }
    }
}
