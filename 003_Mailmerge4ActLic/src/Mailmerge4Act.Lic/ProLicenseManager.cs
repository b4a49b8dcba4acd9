/*
 * Keeps one shared license manager that validates the product license, remembers whether it is
 * activated or in trial, and tells subscribers when the license is deactivated. Initialize runs
 * validation once. IsLicensed calls HasValidLicense on every read, so it re-validates each time
 * and may show message boxes. IsActivated and LicenseKey only read the stored _license and
 * _isInTrial, so they reflect the last validation. Unregister deactivates the stored license and
 * then raises LicenseDeleted.
 */
using System;
using System.Windows.Forms;
using KQC.Licensing;
using DeployLX.Licensing.v5;
using Mailmerge4Act.Lic.Properties;
using System.Runtime.CompilerServices;

namespace Mailmerge4Act.Plugin
{
    public sealed partial class ProLicenseManager
    {
        #region License Manager Members

        public delegate void LicenseDeletedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Built once when the type is first used; with the private constructor, this is the only
        /// instance.
        /// </summary>
        private static readonly ProLicenseManager Instance = new ProLicenseManager();

        public static ProLicenseManager GetInstance { [MethodImpl(MethodImplOptions.NoInlining)] get { return Instance; } }

        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public event LicenseDeletedEventHandler LicenseDeleted;


        public bool IsInitialized { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }


        private bool _isInTrial;

        /// <summary>
        /// Each read re-runs validation, replacing _license and _isInTrial and possibly showing
        /// dialogs.
        /// </summary>
        public bool IsLicensed { [MethodImpl(MethodImplOptions.NoInlining)] get { return HasValidLicense(); } }

        private bool _isForwardLicensed;

        public bool IsActivated { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsLicenseActivated(); } }


        private SecureLicense _license;

        /// <summary>
        /// Null until a validation has assigned _license.
        /// </summary>
        public string LicenseKey { [MethodImpl(MethodImplOptions.NoInlining)] get { return _license == null ? null : _license.SerialNumber; } }

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProLicenseManager()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(object actFramework)
        {
            Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unregister()
        {
            // Works on the stored _license, so it relies on an earlier validation having set it.
            SecureLicenseManager.Deactivate(_license, this, typeof(ProLicenseManager), null);
            // Handlers receive null as their EventArgs.
            OnLicenseDeleted(null);
        }

        #endregion

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Initialize()
        {
            try
            {
                _isForwardLicensed = HasValidLicense();

                if (!_isForwardLicensed)
                    return false;
            }
            catch (NoLicenseException e)
            {
                ShowNoLicenseReason(e);
                _isForwardLicensed = true;
                return true;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasValidLicense()
        {
            try
            {
                _license = (SecureLicense)SecureLicenseManager.Validate(this, typeof(ProLicenseManager), Requests.GetLicenseRequestInfo("https://securelicensing.example/", Resources.GetLicenseFile()));
                // Looks up the serial's details, whose expiration date is checked below for
                // non-trial licenses.
                SerialInfoData serialInfo = (SerialInfoData)SerialInfo.GetSerialInfo(_license.SerialNumber);

                if (_license.IsTrial)
                {
                    var formsV2 = new TrialRegistration(_license);
                    RegResult result = formsV2.GetTrialRegistrationStatus();
                    if (result.IsTrialFormCancelled)
                        _isInTrial = false;
                    else if (!result.IsCompleted)
                        result = formsV2.GetTrialRegistrationStatus();

                    // This overwrites the false set on cancellation, so _isInTrial ends up as the
                    // completion flag of the last status query.
                    _isInTrial = result.IsCompleted;
                }
                else if (!_license.IsActivated || (serialInfo.IsExpirationDateValid && serialInfo.ExpirationDate < DateTime.Now.Date))
                {
                    // For example, a non-trial license that expired yesterday has its serial and
                    // activation data cleared, a warning is shown, and validation runs again from
                    // scratch. The recursion stops once validation yields a trial or an activated,
                    // unexpired license, or throws.
                    _license.ClearSerialNumbersAndActivationData(true);
                    MessageBox.Show("License expired.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return HasValidLicense();
                }

                return _license.IsActivated || _isInTrial;
            }
            catch (NoLicenseException)
            {
                // A missing license returns false silently, while any other exception shows its
                // full text first.
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowNoLicenseReason(NoLicenseException e)
        {
            string message = e.ValidationRecords.ToString();

            // Removes the validation records text and the word "Reason" from the exception text,
            // leaving only the explanation shown to the user.
            string reason = e.ToString().Replace(message, string.Empty).Replace("Reason", string.Empty);

            MessageBox.Show(reason.Trim(), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLicenseDeleted(EventArgs e)
        {
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if (LicenseDeleted != null)
                LicenseDeleted(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLicenseActivated()
        {
            // && binds tighter than ||, so an active trial returns true even when _license is
            // null.
            return _license != null && _license.IsActivated || _isInTrial;
        }
    }
}
