/*
 * Holds one licence record whose four values are set once, in the constructor, and are read-only
 * afterwards.
 */
namespace UpdaterInstaller.Common
{
    /// <summary>
    /// One stored multi-licence entry.
    /// </summary>
    public class MultiLicense
    {
        /// <summary>
        /// No argument is checked, so nulls are stored as given.
        /// </summary>
        public MultiLicense(string licenseKey, string clientName, string departmentName, string posNumber)
        {
            LicenseKey = licenseKey;
            ClientName = clientName;
            DepartmentName = departmentName;
            PosNumber = posNumber;
        }

        public string LicenseKey { get; }

        public string ClientName { get; }

        public string DepartmentName { get; }

        public string PosNumber { get; }
    }
}
