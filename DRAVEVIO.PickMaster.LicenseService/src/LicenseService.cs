/*
 * Wraps a Microsoft.Licensing SLMRuntime session to select one license for a product and answer
 * questions about it. Initialize creates the runtime and opens a session. AcquireLicense then
 * reopens the session if the product changed, locks the "Execute" feature and keeps the newest
 * valid matching license in m_currentLicense. The remaining query methods read only that stored
 * license. Every method except the constructor catches all exceptions and returns a fallback value
 * instead of throwing.
 */
using System;

namespace DRAVEVIO.PickMaster.LicenseService
{
    public class LicenseService
    {
        private Microsoft.Licensing.SLMRuntime m_slm;
        private string m_activationUrl; // the url to contact the web service

        private string m_productName;
        private string m_productVer;
        private Microsoft.Licensing.ILicense m_currentLicense;
        /// <summary>
        /// Feature name locked on the session by each AcquireLicense call.
        /// </summary>
        private string sLicenseFeature = "Execute";

        public LicenseService()
        {
            m_activationUrl = "";
            m_productName = "";
            m_productVer = "";
        }

        /// <summary>
        /// Must run before AcquireLicense, which dereferences m_slm. If that call comes first, the
        /// resulting exception is caught and it returns false. If creating the runtime or opening
        /// the session throws, this returns false and the stored product name, version and URL are
        /// left unchanged.
        /// </summary>
        public bool Initialize(string permutationShortId, string productName, string productVersion, string activationUrl)
        {
            bool res = false;
            try
            {
                m_slm = new Microsoft.Licensing.SLMRuntime(permutationShortId);
                m_slm.OpenSession(productName, productVersion);
                m_activationUrl = activationUrl;
                m_productName = productName;
                m_productVer = productVersion;
                res = true;
            }
            catch
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Returns the concurrent usage limit of the first feature in the current license whose
        /// name matches exactly (case-sensitive). It returns -1 when no feature matches, when no
        /// license has been acquired (the null dereference is caught) or on any other exception.
        /// </summary>
        public int AcquireFeature(string feature)
        {
            int retVal = -1;
            try
            {
                Microsoft.Licensing.IFeatureCollection featureCollection = m_currentLicense.Features;

                for (int i = 0; i < featureCollection.Count; i++)
                {
                    Microsoft.Licensing.IFeature licFeature = featureCollection[i];
                    if (licFeature.Name == feature)
                    {
                        return (int)licFeature.Limitations.ConcurrentUsageLimit;
                    }
                }
            }
            catch
            {
                retVal = -1;
            }
            return retVal;
        }

        /// <summary>
        /// Acquire the license, and set it as the current one.
        /// </summary>		
        public bool AcquireLicense(string productName, string productVer)
        {
            bool res = false;
            // Cleared up front, so any failure below leaves no current license and the query
            // methods return their defaults.
            m_currentLicense = null;
            try
            {
                // A different product name or version closes any open session and opens one for
                // the new product. A matching product only reopens a session that was closed.
                if (productName != m_productName || productVer != m_productVer)
                {
                    if (m_slm.IsSessionOpen) m_slm.CloseSession();
                    m_slm.OpenSession(productName, productVer);
                    m_productName = productName;
                    m_productVer = productVer;
                }
                else if (!m_slm.IsSessionOpen)
                {
                    m_slm.OpenSession(productName, productVer);
                }

                string[] FeaturesLocked = new string[1];
                FeaturesLocked[0] = sLicenseFeature;
                m_slm.Session.LockFeatures(FeaturesLocked, true);

                Microsoft.Licensing.ILicenseCollection licenseCollection = m_slm.Licenses.GetLicenses();
                for (int i = 0; i < licenseCollection.Count; i++)
                {
                    Microsoft.Licensing.ILicense lic = licenseCollection[i];
                    // Keeps the valid license with the latest IssueDate. Because the comparison is
                    // strict, a tie keeps the one met first, so of two licenses issued on the same
                    // date the earlier entry in the collection wins.
                    if (lic.IsValid && lic.ProductName == productName && lic.ProductVersion == productVer)
                    {
                        if (m_currentLicense == null)
                        {
                            m_currentLicense = lic;
                        }
                        else
                        {
                            if (lic.IsValid && lic.IssueDate > m_currentLicense.IssueDate)
                            {
                                m_currentLicense = lic;
                            }
                        }
                    }
                }

                if (m_currentLicense != null)
                {
                    res = true;
                }
                else
                {
                    res = false;
                }
            }
            catch
            {
                res = false;
            }
            return res;
        }

        public int GetDaysLeftToExpirationDate()
        {
            int res = 0;
            try
            {
                if (m_currentLicense != null)
                {
                    DateTime licExpiDate = m_currentLicense.ActualExpirationDate;
                    // Year 9999 is treated as no expiry and reported as a fixed 100 days.
                    if (licExpiDate.Year == 9999)
                    {
                        res = 100;
                    }
                    else
                    {
                        // Measured from midnight today, with Days truncating. An expiry tomorrow
                        // gives 1, today gives 0 and yesterday gives -1. With no license or on an
                        // exception the result is 0.
                        TimeSpan daysLeft = m_currentLicense.ActualExpirationDate - System.DateTime.Today;
                        res = daysLeft.Days;
                    }
                }
            }
            catch
            {
                res = 0;
            }
            return res;
        }

        /// <summary>
        /// Returns false when no license has been acquired, but true if reading the license throws.
        /// </summary>
        public bool IsLicenseExpired()
        {
            bool res = false;
            try
            {
                if (m_currentLicense != null)
                {
                    // The date test only fires for dates before today's midnight, so a license
                    // expiring later today is not yet expired.
                    if ((m_currentLicense.State == Microsoft.Licensing.LicenseState.Expired) ||			// when no network and the license runs out
                        m_currentLicense.ActualExpirationDate.CompareTo(System.DateTime.Today) < 0)		// license is already expired
                    {
                        res = true;
                    }
                }
            }
            catch
            {
                res = true;
            }
            return res;
        }

        public string GetExpirationDate()
        {
            string res = "";
            try
            {
                if (m_currentLicense != null)
                {
                    DateTime licExpiDate = m_currentLicense.ActualExpirationDate;
                    if (licExpiDate.Year == 9999)
                    {
                        // Unlike the date branch, this text ends with a line break.
                        res = "Permanent license\r\n";
                    }
                    else
                    {
                        // Formatted with the current culture's short date pattern.
                        res = m_currentLicense.ActualExpirationDate.ToShortDateString();
                    }
                }
            }
            catch
            {
                res = "";
            }
            return res;
        }
    }
}
