/*
 * Acts as a host product that checks a license key and an activation key taken from the command
 * line through VeldadorCOM, opens the Veldador dialog when either check fails, and prints the
 * outcome. The constants are what the product embeds and passes on each call. Both keys go into
 * the dialog by ref so it can hand back new ones, and both checks then run again on whatever keys
 * come back.
 */
using System;

namespace RalmeRex.Example
{
    /// <summary>
    /// Plays the host product: it holds what a licensed product embeds and uses VeldadorCOM as the
    /// product would through COM. Usage: Example.exe [licenseKey] [activationKey]
    /// </summary>
    class Program
    {
        /// <summary>
        /// ProductId and ProductPassword travel together into every VeldadorCOM call below.
        /// </summary>
        const int ProductId = 4711;
        const string ProductPassword = "Example product password";
        // Public halves only (ExportCspBlob(false)); the private halves were never kept.
        const string RsaPublicKey = "BgIAAACkAABSU0ExAAQAAAEAAQChT9y502ALmtDyupowsM1gzr4DcEaURoCAz6qERQz/Hu6Bd6pd5834tPI+CY6B1G64JuHQsKRaq8cHKtmM2W1NtRqKpeaDKPcSlA4lWYiNFdKyzYb297uHmDV05L7yoKmtvv4W+DMBqRsJGAsW12ov++paJjmbCEPwIkUPmLizhA==";
        const string DsaPublicKey = "BgIAAAAiAABEU1MxAAQAAB8Rr5qrkraYPUCpELO9gOEYpDMOYYyDoMZi6xB0mKwNB+9+XEe3jzhiiEXrQ/u8NLAsoqY/nZsrF9VZUGk+xYqrjs9BY4WW5wKJX3iKdos8yMJ0f+TSIUZsnLQKf0o5S2PZSPC0Rr9yEvtK8RBeZH4Wi+XDSTZuysERssm7AL+vp+EEJOxRnAOdvjbYrvlm47Ibkvpye4+xewp8+51EtuDt+0+YH6NgXRwPiNNAQsyE3CAFlIUOlQflqTLt3HbS3po3KBQntBr9yI+VgcnehcynfTHOQg2lOUt6BKXWddwi4fGKn2cszDy4ityntJJsOOXDeGogYOB8IPeQpcl3tP8o9GleVX4qW+v72HXj0o/jq/JoojAcM2aeQDaDXpXW1W85V5GRdM5uzHewEb6WZ9TpS2SBLJY+HFUiA/WhAbM89DU/IXVgMCvdpF5ms0thQpNyyFAHxWUN5nRQOCbfKZ4KgL0Kd3Ik0fKjw/xdeZWFWZ+7FVuFKWFx+dN3LAYdXK/fSrexlPgqjy4C1rF8Im2Dibc1XQEAAHcV+CWbRix9EeROCIJlaMI0FEzY";
        const string WebServiceUrl = "http://localhost:2995/VeldadorWeb/activationservice.asmx";
        const string ProductName = "Example Product";
        const string Manufacturer = "Example Manufacturer";
        const string PurchaseUrl = "http://localhost:2995/purchase";
        const string UnlicText = "This copy of Example Product is not licensed.";

        static void Main(string[] args)
        {
            // A missing argument becomes null; the tests show CheckLicensing refuses a null key,
            // so running with no arguments opens the dialog.
            string licenseKey = args.Length > 0 ? args[0] : null;
            string activationKey = args.Length > 1 ? args[1] : null;
            var veldador = new VeldadorCOM();
            int features;

            // The || short-circuits: a failed license check skips the activation check and leaves
            // features unassigned, which is why features is printed only after the second
            // CheckActivation call assigns it.
            if (!veldador.CheckLicensing(ProductId, ProductPassword, licenseKey) ||
                !veldador.CheckActivation(ProductId, ProductPassword, RsaPublicKey, DsaPublicKey, activationKey, out features))
            {
                // The keys go by ref, so whatever the dialog leaves in them replaces the
                // command-line values; the dialog test shows that closing it hands back the keys
                // that came in.
                veldador.ShowVeldadorForm(ProductId, ProductPassword, RsaPublicKey, DsaPublicKey, WebServiceUrl,
                    ProductName, Manufacturer, PurchaseUrl, UnlicText, ref licenseKey, ref activationKey);
            }

            // The checks run again on the possibly replaced keys, because the first results
            // predate the dialog.
            Console.WriteLine("License valid: " + veldador.CheckLicensing(ProductId, ProductPassword, licenseKey));
            Console.WriteLine("Activation valid: " + veldador.CheckActivation(ProductId, ProductPassword, RsaPublicKey, DsaPublicKey, activationKey, out features));
            Console.WriteLine("Features: " + features);
            Console.WriteLine("License key: " + licenseKey);
            Console.WriteLine("Activation key: " + activationKey);
        }
    }
}
