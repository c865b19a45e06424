/*
 * Exposes the license and activation checks and the licensing dialog to COM clients, forwarding
 * each call to static VeldadorForm methods. AutoDual gives the class a dual interface, so both
 * early-bound and late-bound callers can use it.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace RalmeRex
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class VeldadorCOM
    {
        /// <summary>
        /// Checks whether a license key is valid or not.
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="productPassword"></param>
        /// <param name="licenseKey"></param>
        /// <returns>true if the license key is valid, otherwise false.</returns>
        public bool CheckLicensing(int productId, string productPassword, string licenseKey)
        {
            // The int to ushort cast keeps only the low 16 bits in the default unchecked context,
            // so 65537 becomes product id 1.
            return VeldadorForm.CheckLicensing((ushort)productId, productPassword, licenseKey);
        }

        public bool CheckActivation(int productId, string productPassword, string rsaPublicKey, string dsaPublicKey, string activationKey32, out int features)
        {
            UInt16 featuresUINT;
            bool activation = VeldadorForm.CheckActivation((ushort)productId, productPassword, rsaPublicKey, dsaPublicKey, activationKey32, out featuresUINT);
            // The 16-bit feature mask is widened to int, so it always lies between 0 and 65535.
            features = (int)featuresUINT;
            return activation;

        }

        public void ShowVeldadorForm(int productId, string productPassword, string rsaPublicKey, string dsaPublicKey, string webServiceUrl, string productName, string manufacturer, string purchaseUrl, string unlicText, ref string licenseKey, ref string activationKey)
        {
            // The ref strings are passed through, so values the dialog assigns reach the COM
            // caller.
            VeldadorForm.ShowVeldadorForm((ushort)productId, productPassword, rsaPublicKey, dsaPublicKey, webServiceUrl, productName, manufacturer, purchaseUrl, unlicText, ref licenseKey, ref activationKey);
        }
    }
}
