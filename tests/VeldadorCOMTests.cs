/*
 * Tests that VeldadorCOM's checks refuse malformed, empty and null keys, and drives the modal
 * dialog from a WinForms timer. ShowVeldadorForm blocks until the form closes. The timer ticks on
 * the same UI message loop, so it can find the open VeldadorForm, type an invalid license key,
 * record whether Continue is enabled and what the title is, and then click Close.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace RalmeRex.Tests
{
    public class VeldadorCOMTests
    {
        const int ProductId = 4711;
        const string ProductPassword = "test password";

        [Fact]
        public void CheckLicensingRefusesMalformedEmptyAndNullKeys()
        {
            var veldador = new VeldadorCOM();
            Assert.False(veldador.CheckLicensing(ProductId, ProductPassword, "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY"));
            Assert.False(veldador.CheckLicensing(ProductId, ProductPassword, ""));
            Assert.False(veldador.CheckLicensing(ProductId, ProductPassword, null));
        }

        [Fact]
        public void CheckActivationRefusesMalformedKeyWithNoFeatures()
        {
            // A real DSA public blob is supplied, so the activation key is the malformed input
            // under test.
            string dsaPublicKey = Convert.ToBase64String(new DSACryptoServiceProvider().ExportCspBlob(false));
            int features;
            Assert.False(new VeldadorCOM().CheckActivation(ProductId, ProductPassword, null, dsaPublicKey, "ABCDE-FGHIJ-KLMNO", out features));
            // A refused check still assigns features, and the value is 0.
            Assert.Equal(0, features);
        }

        [Fact]
        public void DialogKeepsContinueDisabledForAnInvalidKeyAndCloseReturnsTheKeys()
        {
            string licenseKey = "stored-license", activationKey = "stored-activation", title = null;
            bool? continueEnabled = null;
            // A Windows Forms timer raises Tick on the thread running the message loop, so it
            // fires while the modal dialog is shown.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<VeldadorForm>().FirstOrDefault();
                // Before the dialog appears there is no form, and a later tick tries again.
                if (form == null) return;
                // The timer is stopped first, so no later tick acts on the form a second time.
                timer.Stop();
                // Close is clicked in finally, so a failed Find or assignment still ends the
                // dialog; otherwise ShowVeldadorForm would never return and the test would hang.
                try
                {
                    form.Controls.Find("uxLicenseKey", true)[0].Text = "ABCDE-FGHIJ-KLMNO";
                    continueEnabled = form.Controls.Find("uxContinue", true)[0].Enabled;
                    title = form.Text;
                }
                finally
                {
                    ((Button)form.Controls.Find("uxClose", true)[0]).PerformClick();
                }
            };
            timer.Start();

            new VeldadorCOM().ShowVeldadorForm(ProductId, ProductPassword, null, null, "http://localhost:2995/",
                "Test Product", "Test Maker", "http://localhost/buy", "Unlicensed", ref licenseKey, ref activationKey);

            // Because continueEnabled is a bool?, an untouched null also fails this check, which
            // catches a timer that never found the form.
            Assert.False(continueEnabled);
            Assert.Contains("Test Product", title);
            // Closing without Continue hands back the keys that were passed in, not the invalid
            // one that was typed.
            Assert.Equal("stored-license", licenseKey);
            Assert.Equal("stored-activation", activationKey);
        }
    }
}
