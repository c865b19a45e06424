/*
 * Shows a dialog that takes a license key and activates it against this machine's hardware, and
 * offers static checks that a host can run without showing the dialog. ShowVeldadorForm copies its
 * settings into a modeless form, pumps messages until the form is disposed, and then hands the
 * possibly changed keys back through its ref parameters. Activation hashes the hardware data and
 * encrypts it with the RSA key. It then either mails the Base32 text or sends it to the web
 * service, whose reply goes through _FinishActivation. A key the user types in takes the same path
 * as a successful reply. _FinishActivation accepts a key only if it decodes with the DSA key and
 * matches the current hardware hash; it then stores the Base32 form and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net;

namespace RalmeRex
{
    public class VeldadorForm : Form
    {
        private ushort _productId;
        private string _productPassword;
        private string _rsaPublicKey;
        private string _dsaPublicKey;
        private string _productName;
        private string _manufacturer;
        private string _purchaseUrl;
        private string _unLicText;
        private string _licenseKey;
        private string _activationKey;
        private string _webserviceUrl;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button uxClose;
        private System.Windows.Forms.Label uxHeadLabel;
        private System.Windows.Forms.Label uxHeadLabel2;
        private System.Windows.Forms.LinkLabel uxPurchaseLink;
        private System.Windows.Forms.Label uxInfoL;
        private System.Windows.Forms.TextBox uxLicenseKey;
        private System.Windows.Forms.Button uxContinue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel uxActivationP;
        private System.Windows.Forms.Label uxInfo2L;
        private System.Windows.Forms.Label uxLicKeyValidL;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel uxEnterActKeyP;
        private System.Windows.Forms.Label uxEnterActKeyL;
        private System.Windows.Forms.Button uxActMail;
        private System.Windows.Forms.Button uxActWeb;
        private System.Windows.Forms.Button uxActFinish;
        private System.Windows.Forms.TextBox uxActKey;
        private System.Windows.Forms.Button uxEnterActKey;
        private System.Windows.Forms.Panel uxProgressP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar uxProgressBar;
        private System.Windows.Forms.Label msgLicIncorrect;
        private System.Windows.Forms.Label msgActDataError;
        private System.Windows.Forms.Label msgMail;
        private System.Windows.Forms.Label msgActResultErr;
        private System.Windows.Forms.Label msgActDone;

        /// <summary>
        /// Only validates the key itself; the key info that is produced is discarded.
        /// </summary>
        public static bool CheckLicensing(ushort productId,
            string productPassword, string licenseKey)
        {
            LicenseKeyInfo licInfo;
            return LicenseClient.IsValidLicenseKey(licenseKey, productId, productPassword, out licInfo);
        }

        /// <summary>
        /// Expects the activation key in the dashed Base32 form that _FinishActivation stores, and
        /// the DSA key as Base64. It repeats the _CheckActivationKey steps on hardware read now, so
        /// changing the processor, Windows install or volume makes an earlier key fail. features is
        /// 0 when decoding fails.
        /// </summary>
        public static bool CheckActivation(ushort productId,
            string productPassword,
            string rsaPublicKey, string dsaPublicKey,
            string activationKey32, out ushort features)
        {
            byte[] activationKey = Base32.FromBase32String(activationKey32);
            byte[] dataFromDsa;
            if (!ActivateClient.DecryptActivationKey(Convert.FromBase64String(dsaPublicKey), activationKey, out dataFromDsa))
            {
                features = 0;
                return false;
            }

            byte[] activationDataHash;
            ActivateClient.CreateActivationDataHash(GetCurrentHardwareInfo(), out activationDataHash);

            return ActivateClient.IsActivationValid(activationDataHash, dataFromDsa, 2, out features);
        }

        public static void ShowVeldadorForm(ushort productId,
            string productPassword,
            string rsaPublicKey, string dsaPublicKey,
            string webServiceUrl,
            string productName, string manufacturer,
            string purchaseUrl, string unLicText, 
            ref string licenseKey, ref string activationKey)
        {
            VeldadorForm dlg = new VeldadorForm();

            dlg._productId = productId;
            dlg._productPassword = productPassword;
            dlg._rsaPublicKey = rsaPublicKey;
            dlg._dsaPublicKey = dsaPublicKey;
            dlg._productName = productName;
            dlg._manufacturer = manufacturer;
            dlg._purchaseUrl = purchaseUrl;
            dlg._unLicText = unLicText;
            dlg._licenseKey = licenseKey;
            dlg._activationKey = activationKey;
            dlg._webserviceUrl = webServiceUrl;

            // Show returns at once, and closing a form shown this way disposes it. The loop keeps
            // the UI responsive until then, so the ref values are read only after the user has
            // finished.
            dlg.Show();
            while (dlg != null && !dlg.IsDisposed)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }

            // _licenseKey changes only when Continue is clicked, and _activationKey only after a
            // successful check, so closing early returns the values that were passed in.
            licenseKey = dlg._licenseKey;
            activationKey = dlg._activationKey;
        }

        public VeldadorForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            uxLicenseKey.Text = _licenseKey;

            Text = _SetConfigurableUITexts(Text);
            uxHeadLabel.Text = _SetConfigurableUITexts(uxHeadLabel.Text);
            uxHeadLabel2.Text = _SetConfigurableUITexts(uxHeadLabel2.Text);
            uxPurchaseLink.Text = _SetConfigurableUITexts(uxPurchaseLink.Text);
            uxInfoL.Text = _SetConfigurableUITexts(uxInfoL.Text);
            uxLicKeyValidL.Text = _SetConfigurableUITexts(uxLicKeyValidL.Text);
            uxInfo2L.Text = _SetConfigurableUITexts(uxInfo2L.Text);
        }

        /// <summary>
        /// The resource texts act as format templates: {0} product name, {1} manufacturer, {2}
        /// purchase URL, {3} unlicensed text. Any other placeholder index makes string.Format
        /// throw.
        /// </summary>
        string _SetConfigurableUITexts(string s)
        {
            return string.Format(s, _productName, _manufacturer, _purchaseUrl, _unLicText);
        }

        private void uxLicenseKey_TextChanged(object sender, EventArgs e)
        {
            LicenseKeyInfo licInfo;
            // Runs on every keystroke, so Continue is enabled only while the typed key validates.
            uxContinue.Enabled = LicenseClient.IsValidLicenseKey(uxLicenseKey.Text, _productId, _productPassword, out licInfo);
        }

        private void uxCheckLicKey_Click(object sender, EventArgs e)
        {
            uxActivationP.Visible = true;

            _licenseKey = uxLicenseKey.Text; 
        }

        /// <summary>
        /// The order of these three values feeds the activation hash, so the request side and both
        /// check paths must list them the same way.
        /// </summary>
        static string[] GetCurrentHardwareInfo()
        {
            HardwareInformation hi = new HardwareInformation();

            return new string[] { 
                hi.GetProcessorId(), 
                hi.GetWindowsInstallDate(), 
                hi.GetVolumeSerialNumber() };
        }

        private void uxActMail_Click(object sender, EventArgs e)
        {
            LicenseKeyInfo licInfo;
            // The key is validated again here, because the text box can change after Continue was
            // clicked, and licInfo supplies the license number that is encrypted along with the
            // hash.
            if (!LicenseClient.IsValidLicenseKey(uxLicenseKey.Text, _productId, _productPassword, out licInfo))
            {
                MessageBox.Show(msgLicIncorrect.Text, _productName);
                return;
            }

            byte[] activationDataHash;
            ActivateClient.CreateActivationDataHash(GetCurrentHardwareInfo(), out activationDataHash);

            byte[] encryptedData;
            if (!ActivateClient.EncryptActivationDataHash(
                Convert.FromBase64String(_rsaPublicKey), activationDataHash, licInfo.LicenseNumber, out encryptedData))
            {
                MessageBox.Show(msgActDataError.Text, _productName);
                return;
            }

            // {2} is a URL-encoded CRLF, giving a blank line in the mail body before the tagged
            // product id and the Base32 activation data.
            string content = string.Format("Please do not touch the following code:" +
                "{2}{2}<VELDADOR><PRODUCTID>{0}</PRODUCTID><ACTIVATIONDATA>{1}</ACTIVATIONDATA></VELDADOR>",
                _productId, Base32.ToBase32String(encryptedData), "%0D%0A");

            MessageBox.Show(msgMail.Text, _productName);
            System.Diagnostics.Process.Start("mailto:activation@licensing.example?subject=Activation%20Request&body=" + content);

            // Reveals the entry panel so that the key received by mail can be typed in and handed
            // to uxActFinish_Click.
            uxEnterActKeyP.Visible = true;
        }

        private void uxEnterActKey_Click(object sender, EventArgs e)
        {
            uxEnterActKeyP.Visible = true;
        }

        private void uxActWeb_Click(object sender, EventArgs e)
        {
            LicenseKeyInfo licInfo;
            if (!LicenseClient.IsValidLicenseKey(uxLicenseKey.Text, _productId, _productPassword, out licInfo))
            {
                MessageBox.Show(msgLicIncorrect.Text, _productName);
                return;
            }

            uxProgressP.Visible = true;
            // Pumps messages once so the progress panel is painted before the encryption and the
            // service call start.
            Application.DoEvents();

            byte[] activationDataHash;
            ActivateClient.CreateActivationDataHash(GetCurrentHardwareInfo(), out activationDataHash);

            byte[] encryptedData;
            if (!ActivateClient.EncryptActivationDataHash(
                Convert.FromBase64String(_rsaPublicKey), activationDataHash, licInfo.LicenseNumber, out encryptedData))
            {
                uxProgressP.Visible = false;
                MessageBox.Show(msgActDataError.Text, _productName);
                return;
            }

            VeldadorWebService.ActivationService webService = new VeldadorWebService.ActivationService();
            webService.Proxy = WebRequest.DefaultWebProxy;
            webService.Url = _webserviceUrl;
            webService.ActivateLicenseCompleted += 
                new RalmeRex.VeldadorWebService.ActivateLicenseCompletedEventHandler(webService_ActivateLicenseCompleted);
            // Returns at once; the result arrives through webService_ActivateLicenseCompleted, and
            // the progress panel stays visible until then.
            webService.ActivateLicenseAsync(_productId, encryptedData);
        }

        void webService_ActivateLicenseCompleted(object sender, RalmeRex.VeldadorWebService.ActivateLicenseCompletedEventArgs e)
        {
            // BeginInvoke queues _FinishActivation on the form's thread, so the handler can touch
            // controls whatever thread raises the event.
            BeginInvoke(new FinishActivationHandler(_FinishActivation), e.Result, e.activationKey);
        }

        delegate void FinishActivationHandler(VeldadorWebService.ActivateLicenseResults result, byte[] activationKey);

        void _FinishActivation(RalmeRex.VeldadorWebService.ActivateLicenseResults result, byte[] activationKey)
        {
            uxProgressP.Visible = false;
            // A service failure shows the result value in the msgActResultErr template and leaves
            // the dialog open so the user can retry.
            if (result != RalmeRex.VeldadorWebService.ActivateLicenseResults.Success)
            {
                MessageBox.Show(string.Format(msgActResultErr.Text, result), _productName);
                return;
            }

            ushort features;
            if (_CheckActivationKey(activationKey, out features))
            {
                // Stored as dashed Base32 with random fillers, the same form that CheckActivation
                // later decodes.
                _activationKey = Base32.ToBase32String(activationKey);

                MessageBox.Show(_SetConfigurableUITexts(msgActDone.Text), _productName);
                Close();
            }
            else
            {
                MessageBox.Show(string.Format(msgActResultErr.Text, "Check failed."), _productName);
            }
        }

        bool _CheckActivationKey(byte[] activationKey, out ushort features)
        {
            byte[] dataFromDsa;
            // The DSA public key is stored as Base64. Decoding failure yields features 0 and
            // false.
            if (!ActivateClient.DecryptActivationKey(Convert.FromBase64String(_dsaPublicKey), activationKey, out dataFromDsa))
            {
                features = 0;
                return false;
            }

            byte[] activationDataHash;
            ActivateClient.CreateActivationDataHash(GetCurrentHardwareInfo(), out activationDataHash);

            return ActivateClient.IsActivationValid(activationDataHash, dataFromDsa, 2, out features);
        }

        private void uxClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void uxActFinish_Click(object sender, EventArgs e)
        {
            // Treats a typed key like a successful service reply so it gets the same hardware
            // check. Text that decodes to null fails the check.
            _FinishActivation(VeldadorWebService.ActivateLicenseResults.Success, Base32.FromBase32String(uxActKey.Text));
        }

        private void uxPurchaseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(_purchaseUrl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and takes layout and texts from resources. The msg labels hold
        /// localized message templates that the handlers read, and CancelButton makes Escape
        /// trigger uxClose.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VeldadorForm));
            this.uxClose = new System.Windows.Forms.Button();
            this.uxHeadLabel = new System.Windows.Forms.Label();
            this.uxHeadLabel2 = new System.Windows.Forms.Label();
            this.uxPurchaseLink = new System.Windows.Forms.LinkLabel();
            this.uxInfoL = new System.Windows.Forms.Label();
            this.uxLicenseKey = new System.Windows.Forms.TextBox();
            this.uxContinue = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uxActivationP = new System.Windows.Forms.Panel();
            this.uxInfo2L = new System.Windows.Forms.Label();
            this.uxProgressP = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.uxProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxEnterActKeyP = new System.Windows.Forms.Panel();
            this.uxActFinish = new System.Windows.Forms.Button();
            this.uxActKey = new System.Windows.Forms.TextBox();
            this.uxEnterActKeyL = new System.Windows.Forms.Label();
            this.uxEnterActKey = new System.Windows.Forms.Button();
            this.uxActMail = new System.Windows.Forms.Button();
            this.uxActWeb = new System.Windows.Forms.Button();
            this.uxLicKeyValidL = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.msgLicIncorrect = new System.Windows.Forms.Label();
            this.msgActDataError = new System.Windows.Forms.Label();
            this.msgMail = new System.Windows.Forms.Label();
            this.msgActResultErr = new System.Windows.Forms.Label();
            this.msgActDone = new System.Windows.Forms.Label();
            this.uxActivationP.SuspendLayout();
            this.uxProgressP.SuspendLayout();
            this.uxEnterActKeyP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // uxClose
            // 
            this.uxClose.AccessibleDescription = null;
            this.uxClose.AccessibleName = null;
            resources.ApplyResources(this.uxClose, "uxClose");
            this.uxClose.BackgroundImage = null;
            this.uxClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxClose.Font = null;
            this.uxClose.Name = "uxClose";
            this.uxClose.UseVisualStyleBackColor = true;
            this.uxClose.Click += new System.EventHandler(this.uxClose_Click);
            // 
            // uxHeadLabel
            // 
            this.uxHeadLabel.AccessibleDescription = null;
            this.uxHeadLabel.AccessibleName = null;
            resources.ApplyResources(this.uxHeadLabel, "uxHeadLabel");
            this.uxHeadLabel.Name = "uxHeadLabel";
            // 
            // uxHeadLabel2
            // 
            this.uxHeadLabel2.AccessibleDescription = null;
            this.uxHeadLabel2.AccessibleName = null;
            resources.ApplyResources(this.uxHeadLabel2, "uxHeadLabel2");
            this.uxHeadLabel2.Font = null;
            this.uxHeadLabel2.Name = "uxHeadLabel2";
            // 
            // uxPurchaseLink
            // 
            this.uxPurchaseLink.AccessibleDescription = null;
            this.uxPurchaseLink.AccessibleName = null;
            resources.ApplyResources(this.uxPurchaseLink, "uxPurchaseLink");
            this.uxPurchaseLink.Font = null;
            this.uxPurchaseLink.Name = "uxPurchaseLink";
            this.uxPurchaseLink.TabStop = true;
            this.uxPurchaseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxPurchaseLink_LinkClicked);
            // 
            // uxInfoL
            // 
            this.uxInfoL.AccessibleDescription = null;
            this.uxInfoL.AccessibleName = null;
            resources.ApplyResources(this.uxInfoL, "uxInfoL");
            this.uxInfoL.Font = null;
            this.uxInfoL.Name = "uxInfoL";
            // 
            // uxLicenseKey
            // 
            this.uxLicenseKey.AccessibleDescription = null;
            this.uxLicenseKey.AccessibleName = null;
            resources.ApplyResources(this.uxLicenseKey, "uxLicenseKey");
            this.uxLicenseKey.BackgroundImage = null;
            this.uxLicenseKey.Font = null;
            this.uxLicenseKey.Name = "uxLicenseKey";
            this.uxLicenseKey.TextChanged += new System.EventHandler(this.uxLicenseKey_TextChanged);
            // 
            // uxContinue
            // 
            this.uxContinue.AccessibleDescription = null;
            this.uxContinue.AccessibleName = null;
            resources.ApplyResources(this.uxContinue, "uxContinue");
            this.uxContinue.BackgroundImage = null;
            this.uxContinue.Font = null;
            this.uxContinue.Name = "uxContinue";
            this.uxContinue.UseVisualStyleBackColor = true;
            this.uxContinue.Click += new System.EventHandler(this.uxCheckLicKey_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // uxActivationP
            // 
            this.uxActivationP.AccessibleDescription = null;
            this.uxActivationP.AccessibleName = null;
            resources.ApplyResources(this.uxActivationP, "uxActivationP");
            this.uxActivationP.BackgroundImage = null;
            this.uxActivationP.Controls.Add(this.uxInfo2L);
            this.uxActivationP.Controls.Add(this.uxProgressP);
            this.uxActivationP.Controls.Add(this.uxEnterActKeyP);
            this.uxActivationP.Controls.Add(this.uxEnterActKey);
            this.uxActivationP.Controls.Add(this.uxActMail);
            this.uxActivationP.Controls.Add(this.uxActWeb);
            this.uxActivationP.Controls.Add(this.uxLicKeyValidL);
            this.uxActivationP.Controls.Add(this.pictureBox1);
            this.uxActivationP.Font = null;
            this.uxActivationP.Name = "uxActivationP";
            // 
            // uxInfo2L
            // 
            this.uxInfo2L.AccessibleDescription = null;
            this.uxInfo2L.AccessibleName = null;
            resources.ApplyResources(this.uxInfo2L, "uxInfo2L");
            this.uxInfo2L.Font = null;
            this.uxInfo2L.Name = "uxInfo2L";
            // 
            // uxProgressP
            // 
            this.uxProgressP.AccessibleDescription = null;
            this.uxProgressP.AccessibleName = null;
            resources.ApplyResources(this.uxProgressP, "uxProgressP");
            this.uxProgressP.BackgroundImage = null;
            this.uxProgressP.Controls.Add(this.label5);
            this.uxProgressP.Controls.Add(this.uxProgressBar);
            this.uxProgressP.Font = null;
            this.uxProgressP.Name = "uxProgressP";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // uxProgressBar
            // 
            this.uxProgressBar.AccessibleDescription = null;
            this.uxProgressBar.AccessibleName = null;
            resources.ApplyResources(this.uxProgressBar, "uxProgressBar");
            this.uxProgressBar.BackgroundImage = null;
            this.uxProgressBar.Font = null;
            this.uxProgressBar.MarqueeAnimationSpeed = 50;
            this.uxProgressBar.Name = "uxProgressBar";
            this.uxProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // uxEnterActKeyP
            // 
            this.uxEnterActKeyP.AccessibleDescription = null;
            this.uxEnterActKeyP.AccessibleName = null;
            resources.ApplyResources(this.uxEnterActKeyP, "uxEnterActKeyP");
            this.uxEnterActKeyP.BackgroundImage = null;
            this.uxEnterActKeyP.Controls.Add(this.uxActFinish);
            this.uxEnterActKeyP.Controls.Add(this.uxActKey);
            this.uxEnterActKeyP.Controls.Add(this.uxEnterActKeyL);
            this.uxEnterActKeyP.Font = null;
            this.uxEnterActKeyP.Name = "uxEnterActKeyP";
            // 
            // uxActFinish
            // 
            this.uxActFinish.AccessibleDescription = null;
            this.uxActFinish.AccessibleName = null;
            resources.ApplyResources(this.uxActFinish, "uxActFinish");
            this.uxActFinish.BackgroundImage = null;
            this.uxActFinish.Font = null;
            this.uxActFinish.Name = "uxActFinish";
            this.uxActFinish.UseVisualStyleBackColor = true;
            this.uxActFinish.Click += new System.EventHandler(this.uxActFinish_Click);
            // 
            // uxActKey
            // 
            this.uxActKey.AccessibleDescription = null;
            this.uxActKey.AccessibleName = null;
            resources.ApplyResources(this.uxActKey, "uxActKey");
            this.uxActKey.BackgroundImage = null;
            this.uxActKey.Font = null;
            this.uxActKey.Name = "uxActKey";
            // 
            // uxEnterActKeyL
            // 
            this.uxEnterActKeyL.AccessibleDescription = null;
            this.uxEnterActKeyL.AccessibleName = null;
            resources.ApplyResources(this.uxEnterActKeyL, "uxEnterActKeyL");
            this.uxEnterActKeyL.Font = null;
            this.uxEnterActKeyL.Name = "uxEnterActKeyL";
            // 
            // uxEnterActKey
            // 
            this.uxEnterActKey.AccessibleDescription = null;
            this.uxEnterActKey.AccessibleName = null;
            resources.ApplyResources(this.uxEnterActKey, "uxEnterActKey");
            this.uxEnterActKey.BackgroundImage = null;
            this.uxEnterActKey.Font = null;
            this.uxEnterActKey.Name = "uxEnterActKey";
            this.uxEnterActKey.UseVisualStyleBackColor = true;
            this.uxEnterActKey.Click += new System.EventHandler(this.uxEnterActKey_Click);
            // 
            // uxActMail
            // 
            this.uxActMail.AccessibleDescription = null;
            this.uxActMail.AccessibleName = null;
            resources.ApplyResources(this.uxActMail, "uxActMail");
            this.uxActMail.BackgroundImage = null;
            this.uxActMail.Font = null;
            this.uxActMail.Name = "uxActMail";
            this.uxActMail.UseVisualStyleBackColor = true;
            this.uxActMail.Click += new System.EventHandler(this.uxActMail_Click);
            // 
            // uxActWeb
            // 
            this.uxActWeb.AccessibleDescription = null;
            this.uxActWeb.AccessibleName = null;
            resources.ApplyResources(this.uxActWeb, "uxActWeb");
            this.uxActWeb.BackgroundImage = null;
            this.uxActWeb.Font = null;
            this.uxActWeb.Name = "uxActWeb";
            this.uxActWeb.UseVisualStyleBackColor = true;
            this.uxActWeb.Click += new System.EventHandler(this.uxActWeb_Click);
            // 
            // uxLicKeyValidL
            // 
            this.uxLicKeyValidL.AccessibleDescription = null;
            this.uxLicKeyValidL.AccessibleName = null;
            resources.ApplyResources(this.uxLicKeyValidL, "uxLicKeyValidL");
            this.uxLicKeyValidL.Font = null;
            this.uxLicKeyValidL.Name = "uxLicKeyValidL";
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // msgLicIncorrect
            // 
            this.msgLicIncorrect.AccessibleDescription = null;
            this.msgLicIncorrect.AccessibleName = null;
            resources.ApplyResources(this.msgLicIncorrect, "msgLicIncorrect");
            this.msgLicIncorrect.Font = null;
            this.msgLicIncorrect.Name = "msgLicIncorrect";
            // 
            // msgActDataError
            // 
            this.msgActDataError.AccessibleDescription = null;
            this.msgActDataError.AccessibleName = null;
            resources.ApplyResources(this.msgActDataError, "msgActDataError");
            this.msgActDataError.Font = null;
            this.msgActDataError.Name = "msgActDataError";
            // 
            // msgMail
            // 
            this.msgMail.AccessibleDescription = null;
            this.msgMail.AccessibleName = null;
            resources.ApplyResources(this.msgMail, "msgMail");
            this.msgMail.Font = null;
            this.msgMail.Name = "msgMail";
            // 
            // msgActResultErr
            // 
            this.msgActResultErr.AccessibleDescription = null;
            this.msgActResultErr.AccessibleName = null;
            resources.ApplyResources(this.msgActResultErr, "msgActResultErr");
            this.msgActResultErr.Font = null;
            this.msgActResultErr.Name = "msgActResultErr";
            // 
            // msgActDone
            // 
            this.msgActDone.AccessibleDescription = null;
            this.msgActDone.AccessibleName = null;
            resources.ApplyResources(this.msgActDone, "msgActDone");
            this.msgActDone.Font = null;
            this.msgActDone.Name = "msgActDone";
            // 
            // VeldadorForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.uxClose;
            this.Controls.Add(this.uxClose);
            this.Controls.Add(this.msgMail);
            this.Controls.Add(this.msgActResultErr);
            this.Controls.Add(this.msgActDone);
            this.Controls.Add(this.msgActDataError);
            this.Controls.Add(this.msgLicIncorrect);
            this.Controls.Add(this.uxActivationP);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.uxContinue);
            this.Controls.Add(this.uxLicenseKey);
            this.Controls.Add(this.uxInfoL);
            this.Controls.Add(this.uxPurchaseLink);
            this.Controls.Add(this.uxHeadLabel);
            this.Controls.Add(this.uxHeadLabel2);
            this.Name = "VeldadorForm";
            this.uxActivationP.ResumeLayout(false);
            this.uxActivationP.PerformLayout();
            this.uxProgressP.ResumeLayout(false);
            this.uxProgressP.PerformLayout();
            this.uxEnterActKeyP.ResumeLayout(false);
            this.uxEnterActKeyP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
