using System;

namespace DRAVEVIO.PickMaster.LicenseManagementServices
{
    using System.Collections;

    /// <summary>
    /// This class handles the activation of a license and retrieving information
    /// about activated licenses.
    /// </summary>
    public static class ActivationServices
    {
        /// <summary>
        /// The SecureLM runtime.
        /// </summary>
        static Microsoft.Licensing.SLMRuntime m_slm;

        /// <summary>
        /// URL of the service that creates licenses.
        /// </summary>
        static string m_activationUrl;

        /// <summary>
        /// The last installed license.
        /// </summary>
        static Microsoft.Licensing.ILicense m_currentLicense;
 
        /// <summary>
        /// Initializes the activation services.
        /// <para>
        /// This function must be called before any other function of this class.
        /// </para>
        /// </summary>
        /// <param name="permutationShortId">
        /// The permutation short identifier.
        /// This is an identifier assigned to this product's permutation and is used to
        /// verify licenses.
        /// </param>
        /// <param name="productName">Name of the product.</param>
        /// <param name="productVersion">The product version.</param>
        /// <param name="activationUrl">The activation URL.</param>
        public static void Initialize(string permutationShortId, string productName, string productVersion,
            string activationUrl)
        {
            // Calling Initialize again replaces the runtime but keeps m_currentLicense from the
            // earlier one; productName and productVersion are not stored.
            m_slm = new Microsoft.Licensing.SLMRuntime(permutationShortId);
            m_activationUrl = activationUrl;
        }

        /// <summary>
        /// Gets the URL of the service that creates licenses.
        /// </summary>
        /// <value>The activation URL.</value>
        internal static string ActivationUrl
        {
            get { return m_activationUrl; }
        }

        /// <summary>
        /// Checks an activation license key.
        /// This function checks whether the key can be opened as an activation key.
        /// </summary>
        /// <param name="activationKey">The activation key.</param>
        /// <returns>True if activationKey has an acceptable format, else false.</returns>
        public static bool CheckKey(string activationKey)
        {
            // Any exception from opening the key is treated as a bad key, including the one thrown
            // when Initialize has not been called and m_slm is still null.
            try
            {
                m_slm.Licenses.OpenActivationKey(activationKey);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets a license for a license key.
        /// </summary>
        /// <param name="licKey">The license key.</param>
        /// <returns>A valid license object, or null.</returns>
        public static Microsoft.Licensing.ILicense GetLicenseWithKey(string licKey)
        {
            Microsoft.Licensing.ILicense license;

            // Every failure maps to null, so callers cannot tell an unknown key from a runtime
            // error.
            try
            {
                license = m_slm.Licenses.GetLicense(licKey);
            }
            catch
            {
                license = null;
            }

            return license;
        }

        /// <summary>
        /// Gets an array of all PickMaster licenses installed.
        /// </summary>
        /// <returns>
        /// An array of the licenses for the PickMaster software that are not superseded.
        /// </returns>
        public static ArrayList GetAllPickMasterLicenses()
        {
            var licenses = new ArrayList();
            const string productName = "PickMaster";

            try
            {
                Microsoft.Licensing.ILicenseCollection licColl = m_slm.Licenses.GetLicenses();

                int count = licColl.Count;

                for (int i = 0; i < count; i++)
                {
                    Microsoft.Licensing.ILicense license = licColl[i];

                    // Only exact, case-sensitive "PickMaster" product names count; superseded
                    // licenses are left out, so a license replaced by a newer one is not reported.
                    if (license.ProductName == productName
                            && license.State != Microsoft.Licensing.LicenseState.Superseded)
                    {
                        licenses.Add(license);
                    }
                }
            }
            catch
            {
                // Any failure while enumerating discards licenses already collected, so callers
                // get either the full filtered list or an empty one, never a partial list.
                licenses.Clear();
            }

            return licenses;
        }

        /// <summary>
        /// Gets the last installed license.
        /// </summary>
        /// <returns>The last installed license.</returns>
        public static Microsoft.Licensing.ILicense GetLastInstalledLicense()
        {
            return m_currentLicense;
        }

        /// <summary>
        /// Creates an activation license request.
        /// </summary>
        /// <param name="activationKey">The activation key.</param>
        /// <returns>
        /// An activation license request.
        /// </returns>
        public static byte[] CreateActivationRequest(string activationKey)
        {
            // Unlike CheckKey, this method does not catch exceptions, so a bad key propagates to
            // the caller.
            Microsoft.Licensing.ILicenseRequestBuilder builder = m_slm.Activation.GetLicenseRequestBuilder(activationKey);
            // The request lists the available license stores, so the license service can target
            // one of them.
            builder.AddAvailableLicenseStores();

            Microsoft.Licensing.ILicenseRequest request = builder.CreateRequest();

            // These bytes are what RequestStringFromBytes wraps for sending to the activation
            // service.
            return request.GetAsByteArray();
        }

        /// <summary>
        /// Create a request as a string from a license request byte array.
        /// </summary>
        /// <param name="reqBytes">The byte arrary containing the request.</param>
        /// <returns>The license request as a string.</returns>
        public static string RequestStringFromBytes(byte[] reqBytes)
        {
            // Base64 keeps the binary request printable; for example, 3 request bytes become 4
            // characters between the markers.
            string base64 = Convert.ToBase64String(reqBytes);
            // The markers and CRLF line breaks frame the request so it can be pasted or mailed as
            // plain text; null reqBytes makes Convert throw ArgumentNullException.
            return "--BEGIN-REQUEST--\r\n" + base64 + "\r\n--END-REQUEST--";
        }

        /// <summary>
        /// Installs a license.
        /// </summary>
        /// <param name="licData">The byte array containing the license data.</param>
        public static void InstallLicense(byte[] licData)
        {
            Microsoft.Licensing.ILicense lic = m_slm.Licenses.OpenLicense(licData);
            // The license is remembered as last installed before InstallLicense runs, so if
            // installing throws, GetLastInstalledLicense still returns this license.
            m_currentLicense = lic;
            m_slm.Licenses.InstallLicense(lic);
        }
    }
}
