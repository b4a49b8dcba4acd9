/*
 * Validates the application's license through one shared instance. Initialize runs CheckLicense,
 * which calls HasLicense to validate with SecureLicenseManager, read expiration data from the
 * serial number, and then run trial registration or clear an unactivated or expired license. The
 * validated SecureLicense is cached in the License field, which LicenseKey, IsLicenseActivated and
 * Unregister read, so they depend on an earlier validation. Unregister deactivates that cached
 * license and, on success, raises LicenseDeleted.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DeployLX.Licensing.v5;
using KQC.Licensing;

namespace CalraRen.Lic
{
    public sealed class ProLicenseManager
    {
        /// <summary>
        /// Created eagerly; the private constructor keeps this the only instance.
        /// </summary>
        private static readonly ProLicenseManager instance = new ProLicenseManager();

        #region "Event"

        public delegate void LicenseDeletedEventHandler(object sender, EventArgs e);

        private LicenseDeletedEventHandler _LicenseDeleted;

        public event LicenseDeletedEventHandler LicenseDeleted
        {
            add
            {
                LicenseDeletedEventHandler handler;

                // Lock-free subscribe: combine with the current list and swap it in only if the
                // field is unchanged, otherwise retry with the newer list so concurrent
                // subscribers are not lost.
                var comparand  = _LicenseDeleted;
                do
                {
                    handler = comparand;
                    var handler2 = (LicenseDeletedEventHandler)Delegate.Combine(handler, value);
                    comparand = Interlocked.CompareExchange(ref _LicenseDeleted, handler2, handler);
                } while (comparand != handler);
            }
            remove
            {
                LicenseDeletedEventHandler handler;

                var comparand  = _LicenseDeleted;
                do
                {
                    handler = comparand;
                    // Same compare-and-retry loop as add, removing the handler instead.
                    var handler2 = (LicenseDeletedEventHandler)Delegate.Remove(handler, value);
                    comparand = Interlocked.CompareExchange(ref _LicenseDeleted, handler2, handler);
                } while (comparand != handler);
            }
        }

        #endregion

        #region "Property"

        private bool _IsInitialized;

        /// <summary>
        /// Set by each HasLicense call; null until Validate has returned a license.
        /// </summary>
        private SecureLicense License;

        private bool _IsTrialFormCancelled;

        private bool _IsLicenseValid;

        public static ProLicenseManager GetInstance
        {
            get
            {
                return instance;
            }
        }

        public bool IsInitialized
        {
            get
            {
                return _IsInitialized;
            }
            private set
            {
                _IsInitialized = value;
            }
        }

        public bool IsLicensed
        {
            get
            {
                // Runs a full validation on every read, which can show message boxes and trial
                // registration.
                return HasLicense();
            }
        }

        public bool IsActivated
        {
            get
            {
                return IsLicenseActivated();
            }
        }

        public string LicenseKey
        {
            get
            {
                // Reads the field once so the null check and the SerialNumber read use the same
                // reference.
                SecureLicense lic = License;
                if (null == lic)
                {
                    return null;
                }
                else
                {
                    return lic.SerialNumber;
                }
            }
        }

        public DateTime LicenseExpirationDate { get; private set; }

        public bool IsLicenseExpirationDateValid { get; private set; }

        #endregion

        private ProLicenseManager()
        {

        }

        #region "Method"

        public void Initialize()
        {
            CheckLicense();
        }

        public void Unregister()
        {
            // The event fires only when deactivation reports success, and it is raised with null
            // event args.
            if (SecureLicenseManager.Deactivate(License, this, typeof(ProLicenseManager), null))
            {
                OnLicenseDeleted(null);
            }
        }

        private bool CheckLicense()
        {
            try
            {
                _IsLicenseValid = HasLicense();
                if (_IsLicenseValid)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (NoLicenseException exNoLic)
            {
                ShowErrorMessage(exNoLic);
                _IsLicenseValid = false;
                return false;
            }
        }


        private bool HasLicense()
        {
            try
            {
                // The request info is built from a server string and the license file held in the
                // project resources.
                License = (SecureLicense)SecureLicenseManager.Validate(this, typeof(ProLicenseManager), Requests.GetLicenseRequestInfo("LICENSE_SERVER_PLACEHOLDER", Mailmerge4Act.Lic.Properties.Resources.GetLicenseFile()));
                var serialInfo = (SerialInfoData)SerialInfo.GetSerialInfo(License.SerialNumber);
                LicenseExpirationDate = serialInfo.ExpirationDate;
                IsLicenseExpirationDateValid = serialInfo.IsExpirationDateValid;
                if (License.IsTrial)
                {
                    TrialRegistration tr = new TrialRegistration(License);
                    RegResult rr = tr.GetTrialRegistrationStatus();
                    // Whichever branch runs, the field ends up holding rr.IsCompleted; a status
                    // that is neither cancelled nor completed is requested a second time.
                    if (rr.IsTrialFormCancelled)
                    {
                        _IsTrialFormCancelled = false;
                    }
                    else if (!rr.IsCompleted)
                    {
                        rr = tr.GetTrialRegistrationStatus();
                    }
                    _IsTrialFormCancelled = rr.IsCompleted;
                }
                else if (!License.IsActivated || (serialInfo.IsExpirationDateValid && (serialInfo.ExpirationDate < DateTime.Now.Date)))
                {
                    // Clears the stored serial and activation data, warns, then validates again
                    // from the start and returns that result.
                    License.ClearSerialNumbersAndActivationData(true);
                    MessageBox.Show("The license has expired.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return HasLicense();
                }

                // Activated licenses pass; a license that is not activated passes only when
                // _IsTrialFormCancelled is true.
                if (License.IsActivated)
                {
                    return true;
                }
                else if (_IsTrialFormCancelled)
                {
                    return true;
                }

                return false;
            }
            catch (NoLicenseException)
            {
                return false;
            }
            catch (Exception exLicErr)
            {
                // Unexpected errors show their full text and count as unlicensed, while
                // NoLicenseException above returns false silently.
                MessageBox.Show(exLicErr.ToString());
                return false;
            }
        }

        private void ShowErrorMessage(NoLicenseException licEx)
        {
            // Removes the validation-record text and CRLF pairs from the exception text, so the
            // box shows only the remaining summary.
            var messageRaw = licEx.ValidationRecords.ToString();
            var message = licEx.ToString().Replace(messageRaw, string.Empty).Replace("\r\n", string.Empty).Trim();
            MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void OnLicenseDeleted(EventArgs e)
        {
            if (_LicenseDeleted != null)
            {
                _LicenseDeleted(this, e);
            }
        }

        public bool IsLicenseActivated()
        {
            // Uses a non-short-circuit OR, so License is always dereferenced and must already be
            // set by a validation.
            return (License.IsActivated | _IsTrialFormCancelled);
        }

        #endregion

    }
}
