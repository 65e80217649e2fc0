/*
 * Hosts one Windows Forms window for trying out document signing, signature verification and
 * signer lookup on PDF, plain-text and XML files. The three Select buttons only fill path text
 * boxes. Every other button reads those boxes, along with the password and alias boxes, and passes
 * them to static ServerSideSign methods, choosing the format by a class-name string such as
 * "digitalSign.PDFDigitalSign". Sign and verify calls return a string that is empty on success, so
 * each handler maps it to "Result: OK" or to "Result: " plus the message. All output goes to the
 * one shared result box, and each action replaces what was there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using GXCryptography;
using digitalSign;
using System.Xml;
using System.Text.RegularExpressions;
using SelmeVex.digitalSign;

namespace DigitalSignVerifier
{
    /// <summary>
    /// Form whose controls are created and wired to the handlers below in InitializeComponent; the
    /// handlers keep no state between clicks beyond the text held in the controls.
    /// </summary>
    public class Test : System.Windows.Forms.Form
    {   
        /// <summary>
        /// Container released in Dispose only when disposing is true, after a null check.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.TextBox textBoxDocument;
        private System.Windows.Forms.Button buttonDocument;
        private System.Windows.Forms.Button buttonSignature;
        /// <summary>
        /// Path of a detached signature file; only the plain-text verify handler reads it.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSignature;
        private System.Windows.Forms.Label lblSignature;
        private System.Windows.Forms.Button buttonCertificate;
        private System.Windows.Forms.TextBox textBoxCertificate;
        private System.Windows.Forms.Label lblCertificate;
        private System.Windows.Forms.Button buttonVerifyPDFSignature;
        private System.Windows.Forms.Button buttonSignPDF;
        private System.Windows.Forms.Label labelPwd;
        /// <summary>
        /// Password passed to signDocument by all three sign handlers; it is masked with '*' in the
        /// window.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPwd;
        private System.Windows.Forms.Button buttonVerifyTxtSignature;
        private System.Windows.Forms.Button buttonSignTxt;
        private System.Windows.Forms.Button buttonSignXML;
        private System.Windows.Forms.Button buttonVerifyXMLSignature;
        /// <summary>
        /// Alias passed with the password to every signDocument call; it starts empty.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAlias;
        private System.Windows.Forms.Label labelAlias;
        private Button GetPlainButton;
        private Button GetCetInfo;
        private Button GetXMLButton;
        private Button GetPDFButton;
        private Button buttonExtractPDFText;
        /// <summary>
        /// Despite its name, a multiline, vertically scrolling text box that receives the result of
        /// every action.
        /// </summary>
        private TextBox lblResult;

        public Test()
        {
            // Must run before any handler, since it creates every control the handlers read and
            // write.
            InitializeComponent();
        }

        /// <summary>
        /// WinForms dialogs such as OpenFileDialog need a single-threaded apartment, which this
        /// attribute gives the entry thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Test dialog = new Test();
            // ShowDialog runs a modal message loop, so Main returns when the window is closed.
            dialog.ShowDialog();
        }

        /// <summary>
        /// Only records the chosen path and reads nothing from the file, so a bad path shows up
        /// later, when a sign, verify or info button uses it.
        /// </summary>
        private void buttonDocument_Click(object sender, System.EventArgs e)
        {
            // Show an OpenFile Dialog to select the document to be verified.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = @"C:\devuser\KBs\FirmaDigital\CorreoUY";
            openFileDialog.Filter = "PDF file|*.pdf|Txt file|*.txt|Xml file|*.xml|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 1 preselects the PDF filter.
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;

            // Check the user clicked on the OK button
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Store the document path in a text box.
                    textBoxDocument.Text = openFileDialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Same pattern as buttonDocument_Click but with no type filter; the path it sets is read
        /// only by buttonVerifyTxtSignature_Click.
        /// </summary>
        private void buttonSignature_Click(object sender, System.EventArgs e)
        {
            // Show an OpenFile Dialog to select the RSA Signature Bytes from a file.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = @"C:\devuser\KBs\FirmaDigital\CorreoUY";
            openFileDialog.Filter = "All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;

            // Check the user clicked on the OK button
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Store the signature path in a text box.
                    textBoxSignature.Text = openFileDialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets the certificate path used for signing (together with password and alias), for
        /// verifying and by GetCetInfo_Click.
        /// </summary>
        private void buttonCertificate_Click(object sender, System.EventArgs e)
        {
            // Show an OpenFile Dialog to select the Certificate that was used to make the signature.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = @"C:\devuser\KBs\FirmaDigital\CorreoUY";
            openFileDialog.Filter = "All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;

            // Check the user clicked on the OK button
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Store the certificate path in a text box.
                    textBoxCertificate.Text = openFileDialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        private void buttonVerifyPDFSignature_Click(object sender, System.EventArgs e)
        {
            // The two fixed .crt and .crl paths are passed ahead of the user's certificate. For
            // PDF the fifth argument is null and the document path goes sixth, so no separate
            // signature file is supplied. The false flag and the current local time are passed the
            // same way for every format.
            string result = ServerSideSign.verifyDigitalSignature("digitalSign.PDFDigitalSign", @"C:\devuser\KBs\FirmaDigital\CorreoUY\CorreoUruguayoCA.crt", @"C:\devuser\KBs\FirmaDigital\CorreoUY\anc.crl",
                                                                   textBoxCertificate.Text, null, textBoxDocument.Text, false, DateTime.Now);

            //An empty result means the verification succeeded. Any other value indicates failure.
            if (result.Trim().Equals(string.Empty))
            {
                this.lblResult.Text = "Result: OK";
            }
            else
            {
                this.lblResult.Text = "Result: " + result;
            }
        }

        private void buttonSignPDF_Click(object sender, EventArgs e)
        {
            // A ".pdf" ending, in any case, is replaced: "report.PDF" becomes "report-Signed.pdf".
            // Any other name gets "-Signed.pdf" added, so the output never overwrites the input.
            string signedDocumentFileName = Regex.Replace(textBoxDocument.Text, @"^(.*?)(\.pdf)?$", "$1-Signed.pdf", RegexOptions.IgnoreCase);
            // Reads the original from the document box and writes to the derived name; the
            // document box still holds the unsigned path, so it must be pointed at the -Signed
            // file before Verify PDF checks the new signature.
            string result = ServerSideSign.signDocument("digitalSign.PDFDigitalSign", textBoxCertificate.Text, textBoxPwd.Text, textBoxAlias.Text, textBoxDocument.Text, signedDocumentFileName);
            if (result.Trim().Equals(string.Empty))
            {
                this.lblResult.Text = "Result: OK";
            }
            else
            {
                this.lblResult.Text = "Result: " + result;
            }
        }

        private void buttonSignTxt_Click(object sender, EventArgs e)
        {
            // Plain-text signing keeps the whole name and appends ".sign", so "notes.txt" gives
            // "notes.txt.sign", the file to pick in the Signature box before verifying.
            String signedDocumentFileName = textBoxDocument.Text + ".sign";
            string result = ServerSideSign.signDocument("digitalSign.PlainTextDigitalSign", textBoxCertificate.Text, textBoxPwd.Text, textBoxAlias.Text, textBoxDocument.Text, signedDocumentFileName);

            if (result.Trim().Equals(string.Empty))
            {
                this.lblResult.Text = "Result: OK";
            }
            else
            {
                this.lblResult.Text = "Result: " + result;
            }
        }

        private void buttonVerifyTxtSignature_Click(object sender, EventArgs e)
        {
            // Unlike the PDF and XML handlers, this one passes the document path fifth and the
            // Signature box path sixth, because the plain-text signature is written to its own
            // file.
            string result = ServerSideSign.verifyDigitalSignature("digitalSign.PlainTextDigitalSign", @"C:\devuser\KBs\FirmaDigital\CorreoUY\CorreoUruguayoCA.crt", @"C:\devuser\KBs\FirmaDigital\CorreoUY\anc.crl",
                                                                   textBoxCertificate.Text, textBoxDocument.Text, textBoxSignature.Text, false, DateTime.Now);

            //An empty result means the verification succeeded. Any other value indicates failure.
            if (result.Trim().Equals(string.Empty))
            {
                this.lblResult.Text = "Result: OK";
            }
            else
            {
                this.lblResult.Text = "Result: " + result;
            }
        }

        private void buttonSignXML_Click(object sender, EventArgs e)
        {
            // Same rule as for PDF: "data.XML" becomes "data-Signed.xml", and any other name gets
            // "-Signed.xml" added.
            string signedDocumentFileName = Regex.Replace(textBoxDocument.Text, @"^(.*?)(\.xml)?$", "$1-Signed.xml", RegexOptions.IgnoreCase);
            // As in buttonSignPDF_Click, the document box keeps the unsigned path after this call.
            string result = ServerSideSign.signDocument("digitalSign.XMLDigitalSign", textBoxCertificate.Text, textBoxPwd.Text, textBoxAlias.Text, textBoxDocument.Text, signedDocumentFileName);
            if (result.Trim().Equals(string.Empty))
            {
                lblResult.Text = "Result: OK";
            }
            else
            {
                lblResult.Text = "Result: " + result;
            }
        }

        private void buttonVerifyXMLSignature_Click(object sender, EventArgs e)
        { 
            // Same argument layout as the PDF verify: null fifth and the document path sixth, so
            // no separate signature path is given.
            string result = ServerSideSign.verifyDigitalSignature("digitalSign.XMLDigitalSign", @"C:\devuser\KBs\FirmaDigital\CorreoUY\CorreoUruguayoCA.crt", @"C:\devuser\KBs\FirmaDigital\CorreoUY\anc.crl",
                                                                  textBoxCertificate.Text, null, textBoxDocument.Text, false, DateTime.Now);

            if (result.Trim().Equals(string.Empty))
            {
                this.lblResult.Text = "Result: OK";
            }
            else
            {
                this.lblResult.Text = "Result: " + result;
            }
        }

   
        private void GetPlainButton_Click(object sender, EventArgs e)
        {
            // Reads signer data from the signed plain-text file named in the document box, not
            // from the Certificate box.
            CetificateInformationBean signData = ServerSideSign.getSignerInformation("digitalSign.PlainTextDigitalSign", textBoxDocument.Text);
            // The test is true unless both names are blank after trimming. For example, an empty
            // issuer with subject "CN=A" still shows both, joined by a newline, while two blank
            // names clear the box.
            if (!(signData.getIssuerDN().Trim().Equals(string.Empty) && signData.getSubjectDN().Trim().Equals(string.Empty)))
            {
                this.lblResult.Text = signData.getIssuerDN() + "\n" + signData.getSubjectDN();
            }
            else{
                lblResult.Text = string.Empty;
            }
        }

        private void GetCetInfo_Click(object sender, EventArgs e)
        {
            // The one-argument overload takes only a certificate path and no format class name, so
            // this button works on the Certificate box instead of a signed document.
            digitalSign.CetificateInformationBean signData = ServerSideSign.getSignerInformation(this.textBoxCertificate.Text);
            if (!(signData.getIssuerDN().Trim().Equals(string.Empty) && signData.getSubjectDN().Trim().Equals(string.Empty)))
            {
                this.lblResult.Text = signData.getIssuerDN() + "\n" + signData.getSubjectDN();
            }
            else
            {
                this.lblResult.Text = string.Empty;
            }
        }

        private void GetPDFButton_Click(object sender, EventArgs e)
        {
            // Same display rule as GetPlainButton_Click, using the PDF class name on the document
            // path.
            digitalSign.CetificateInformationBean signData = ServerSideSign.getSignerInformation("digitalSign.PDFDigitalSign", textBoxDocument.Text);
            if (!(signData.getIssuerDN().Trim().Equals(string.Empty) && signData.getSubjectDN().Trim().Equals(string.Empty)))
            {
                this.lblResult.Text = signData.getIssuerDN() + "\n" + signData.getSubjectDN();
            }
            else
            {
                lblResult.Text = string.Empty;
            }
        }

        private void GetXMLButton_Click(object sender, EventArgs e)
        {
            // Same display rule again, using the XML class name on the document path.
            digitalSign.CetificateInformationBean signData = ServerSideSign.getSignerInformation("digitalSign.XMLDigitalSign", textBoxDocument.Text);
            if (!(signData.getIssuerDN().Trim().Equals(string.Empty) && signData.getSubjectDN().Trim().Equals(string.Empty)))
            {
                this.lblResult.Text = signData.getIssuerDN() + "\n" + signData.getSubjectDN();
            }
            else
            {
                lblResult.Text = string.Empty;
            }
        }

        private void buttonExtractPDFText_Click(object sender, EventArgs e)
        {
            // The returned text replaces the result box as is, with no OK or error mapping as in
            // the sign and verify handlers.
            lblResult.Text = PDFTools.extraerTextoPDF(textBoxDocument.Text);
        }

        /// <summary>
        /// The components container is released only on an explicit dispose (disposing true), while
        /// the base form is disposed on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called last, so the base Form releases its controls and window handle after the
            // container.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        ///         
		private void InitializeComponent()
        {
            this.lblDocument = new System.Windows.Forms.Label();
            this.textBoxDocument = new System.Windows.Forms.TextBox();
            this.buttonDocument = new System.Windows.Forms.Button();
            this.buttonSignature = new System.Windows.Forms.Button();
            this.textBoxSignature = new System.Windows.Forms.TextBox();
            this.lblSignature = new System.Windows.Forms.Label();
            this.buttonCertificate = new System.Windows.Forms.Button();
            this.textBoxCertificate = new System.Windows.Forms.TextBox();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.buttonVerifyPDFSignature = new System.Windows.Forms.Button();
            this.buttonSignPDF = new System.Windows.Forms.Button();
            this.labelPwd = new System.Windows.Forms.Label();
            this.textBoxPwd = new System.Windows.Forms.TextBox();
            this.buttonVerifyTxtSignature = new System.Windows.Forms.Button();
            this.buttonSignTxt = new System.Windows.Forms.Button();
            this.buttonSignXML = new System.Windows.Forms.Button();
            this.buttonVerifyXMLSignature = new System.Windows.Forms.Button();
            this.textBoxAlias = new System.Windows.Forms.TextBox();
            this.labelAlias = new System.Windows.Forms.Label();
            this.GetPlainButton = new System.Windows.Forms.Button();
            this.GetCetInfo = new System.Windows.Forms.Button();
            this.GetXMLButton = new System.Windows.Forms.Button();
            this.GetPDFButton = new System.Windows.Forms.Button();
            this.buttonExtractPDFText = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.Location = new System.Drawing.Point(12, 9);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(59, 13);
            this.lblDocument.TabIndex = 0;
            this.lblDocument.Text = "Document:";
            // 
            // textBoxDocument
            // 
            this.textBoxDocument.Location = new System.Drawing.Point(77, 9);
            this.textBoxDocument.Name = "textBoxDocument";
            this.textBoxDocument.Size = new System.Drawing.Size(499, 20);
            this.textBoxDocument.TabIndex = 1;
            this.textBoxDocument.Text = "C:\\devuser\\Kbs\\FirmaDigital\\Testing\\Net\\OWASP Top 10 - 2010 Spanish-Signed.pdf";
            // 
            // buttonDocument
            // 
            this.buttonDocument.Location = new System.Drawing.Point(582, 9);
            this.buttonDocument.Name = "buttonDocument";
            this.buttonDocument.Size = new System.Drawing.Size(56, 23);
            this.buttonDocument.TabIndex = 2;
            this.buttonDocument.Text = "Select";
            this.buttonDocument.UseVisualStyleBackColor = true;
            this.buttonDocument.Click += new System.EventHandler(this.buttonDocument_Click);
            // 
            // buttonSignature
            // 
            this.buttonSignature.Location = new System.Drawing.Point(582, 35);
            this.buttonSignature.Name = "buttonSignature";
            this.buttonSignature.Size = new System.Drawing.Size(56, 23);
            this.buttonSignature.TabIndex = 5;
            this.buttonSignature.Text = "Select";
            this.buttonSignature.UseVisualStyleBackColor = true;
            this.buttonSignature.Click += new System.EventHandler(this.buttonSignature_Click);
            // 
            // textBoxSignature
            // 
            this.textBoxSignature.Location = new System.Drawing.Point(77, 35);
            this.textBoxSignature.Name = "textBoxSignature";
            this.textBoxSignature.Size = new System.Drawing.Size(499, 20);
            this.textBoxSignature.TabIndex = 4;
            // 
            // lblSignature
            // 
            this.lblSignature.AutoSize = true;
            this.lblSignature.Location = new System.Drawing.Point(12, 35);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Size = new System.Drawing.Size(55, 13);
            this.lblSignature.TabIndex = 3;
            this.lblSignature.Text = "Signature:";
            // 
            // buttonCertificate
            // 
            this.buttonCertificate.Location = new System.Drawing.Point(582, 61);
            this.buttonCertificate.Name = "buttonCertificate";
            this.buttonCertificate.Size = new System.Drawing.Size(56, 23);
            this.buttonCertificate.TabIndex = 8;
            this.buttonCertificate.Text = "Select";
            this.buttonCertificate.UseVisualStyleBackColor = true;
            this.buttonCertificate.Click += new System.EventHandler(this.buttonCertificate_Click);
            // 
            // textBoxCertificate
            // 
            this.textBoxCertificate.Location = new System.Drawing.Point(77, 61);
            this.textBoxCertificate.Name = "textBoxCertificate";
            this.textBoxCertificate.Size = new System.Drawing.Size(499, 20);
            this.textBoxCertificate.TabIndex = 7;
            this.textBoxCertificate.Text = "C:\\devuser\\KBs\\FirmaDigital\\CorreoUY\\Prueba - PERSONA\\Prueba.crt";
            // 
            // lblCertificate
            // 
            this.lblCertificate.AutoSize = true;
            this.lblCertificate.Location = new System.Drawing.Point(12, 61);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new System.Drawing.Size(57, 13);
            this.lblCertificate.TabIndex = 6;
            this.lblCertificate.Text = "Certificate:";
            // 
            // buttonVerifyPDFSignature
            // 
            this.buttonVerifyPDFSignature.Location = new System.Drawing.Point(12, 194);
            this.buttonVerifyPDFSignature.Name = "buttonVerifyPDFSignature";
            this.buttonVerifyPDFSignature.Size = new System.Drawing.Size(123, 23);
            this.buttonVerifyPDFSignature.TabIndex = 9;
            this.buttonVerifyPDFSignature.Text = "Verify PDF Signature";
            this.buttonVerifyPDFSignature.UseVisualStyleBackColor = true;
            this.buttonVerifyPDFSignature.Click += new System.EventHandler(this.buttonVerifyPDFSignature_Click);
            // 
            // buttonSignPDF
            // 
            this.buttonSignPDF.Location = new System.Drawing.Point(162, 194);
            this.buttonSignPDF.Name = "buttonSignPDF";
            this.buttonSignPDF.Size = new System.Drawing.Size(75, 23);
            this.buttonSignPDF.TabIndex = 11;
            this.buttonSignPDF.Text = "Sign PDF";
            this.buttonSignPDF.UseVisualStyleBackColor = true;
            this.buttonSignPDF.Click += new System.EventHandler(this.buttonSignPDF_Click);
            // 
            // labelPwd
            // 
            this.labelPwd.AutoSize = true;
            this.labelPwd.Location = new System.Drawing.Point(12, 84);
            this.labelPwd.Name = "labelPwd";
            this.labelPwd.Size = new System.Drawing.Size(106, 13);
            this.labelPwd.TabIndex = 6;
            this.labelPwd.Text = "Certificate Password:";
            // 
            // textBoxPwd
            // 
            this.textBoxPwd.Location = new System.Drawing.Point(124, 84);
            this.textBoxPwd.Name = "textBoxPwd";
            this.textBoxPwd.PasswordChar = '*';
            this.textBoxPwd.Size = new System.Drawing.Size(514, 20);
            this.textBoxPwd.TabIndex = 7;
            this.textBoxPwd.Text = "CERTIFICATE_PASSWORD";
            // 
            // buttonVerifyTxtSignature
            // 
            this.buttonVerifyTxtSignature.Location = new System.Drawing.Point(12, 139);
            this.buttonVerifyTxtSignature.Name = "buttonVerifyTxtSignature";
            this.buttonVerifyTxtSignature.Size = new System.Drawing.Size(140, 23);
            this.buttonVerifyTxtSignature.TabIndex = 9;
            this.buttonVerifyTxtSignature.Text = "Verify Plain Signature";
            this.buttonVerifyTxtSignature.UseVisualStyleBackColor = true;
            this.buttonVerifyTxtSignature.Click += new System.EventHandler(this.buttonVerifyTxtSignature_Click);
            // 
            // buttonSignTxt
            // 
            this.buttonSignTxt.Location = new System.Drawing.Point(162, 139);
            this.buttonSignTxt.Name = "buttonSignTxt";
            this.buttonSignTxt.Size = new System.Drawing.Size(75, 23);
            this.buttonSignTxt.TabIndex = 11;
            this.buttonSignTxt.Text = "Sign Plain";
            this.buttonSignTxt.UseVisualStyleBackColor = true;
            this.buttonSignTxt.Click += new System.EventHandler(this.buttonSignTxt_Click);
            // 
            // buttonSignXML
            // 
            this.buttonSignXML.Location = new System.Drawing.Point(162, 168);
            this.buttonSignXML.Name = "buttonSignXML";
            this.buttonSignXML.Size = new System.Drawing.Size(75, 23);
            this.buttonSignXML.TabIndex = 13;
            this.buttonSignXML.Text = "Sign XML";
            this.buttonSignXML.UseVisualStyleBackColor = true;
            this.buttonSignXML.Click += new System.EventHandler(this.buttonSignXML_Click);
            // 
            // buttonVerifyXMLSignature
            // 
            this.buttonVerifyXMLSignature.Location = new System.Drawing.Point(12, 168);
            this.buttonVerifyXMLSignature.Name = "buttonVerifyXMLSignature";
            this.buttonVerifyXMLSignature.Size = new System.Drawing.Size(138, 23);
            this.buttonVerifyXMLSignature.TabIndex = 12;
            this.buttonVerifyXMLSignature.Text = "Verify XML Signature";
            this.buttonVerifyXMLSignature.UseVisualStyleBackColor = true;
            this.buttonVerifyXMLSignature.Click += new System.EventHandler(this.buttonVerifyXMLSignature_Click);
            // 
            // textBoxAlias
            // 
            this.textBoxAlias.Location = new System.Drawing.Point(100, 113);
            this.textBoxAlias.Name = "textBoxAlias";
            this.textBoxAlias.Size = new System.Drawing.Size(538, 20);
            this.textBoxAlias.TabIndex = 15;
            // 
            // labelAlias
            // 
            this.labelAlias.AutoSize = true;
            this.labelAlias.Location = new System.Drawing.Point(12, 113);
            this.labelAlias.Name = "labelAlias";
            this.labelAlias.Size = new System.Drawing.Size(82, 13);
            this.labelAlias.TabIndex = 14;
            this.labelAlias.Text = "Certificate Alias:";
            // 
            // GetPlainButton
            // 
            this.GetPlainButton.Location = new System.Drawing.Point(255, 139);
            this.GetPlainButton.Name = "GetPlainButton";
            this.GetPlainButton.Size = new System.Drawing.Size(146, 23);
            this.GetPlainButton.TabIndex = 16;
            this.GetPlainButton.Text = "Get Plain Signature Info";
            this.GetPlainButton.UseVisualStyleBackColor = true;
            this.GetPlainButton.Click += new System.EventHandler(this.GetPlainButton_Click);
            // 
            // GetCetInfo
            // 
            this.GetCetInfo.Location = new System.Drawing.Point(407, 139);
            this.GetCetInfo.Name = "GetCetInfo";
            this.GetCetInfo.Size = new System.Drawing.Size(131, 23);
            this.GetCetInfo.TabIndex = 17;
            this.GetCetInfo.Text = "Get Certificate Info";
            this.GetCetInfo.UseVisualStyleBackColor = true;
            this.GetCetInfo.Click += new System.EventHandler(this.GetCetInfo_Click);
            // 
            // GetXMLButton
            // 
            this.GetXMLButton.Location = new System.Drawing.Point(255, 168);
            this.GetXMLButton.Name = "GetXMLButton";
            this.GetXMLButton.Size = new System.Drawing.Size(283, 23);
            this.GetXMLButton.TabIndex = 18;
            this.GetXMLButton.Text = "Get XML Signature Info";
            this.GetXMLButton.UseVisualStyleBackColor = true;
            this.GetXMLButton.Click += new System.EventHandler(this.GetXMLButton_Click);
            // 
            // GetPDFButton
            // 
            this.GetPDFButton.Location = new System.Drawing.Point(255, 197);
            this.GetPDFButton.Name = "GetPDFButton";
            this.GetPDFButton.Size = new System.Drawing.Size(283, 23);
            this.GetPDFButton.TabIndex = 19;
            this.GetPDFButton.Text = "Get PDF Signature Info";
            this.GetPDFButton.UseVisualStyleBackColor = true;
            this.GetPDFButton.Click += new System.EventHandler(this.GetPDFButton_Click);
            // 
            // buttonExtractPDFText
            // 
            this.buttonExtractPDFText.Location = new System.Drawing.Point(12, 223);
            this.buttonExtractPDFText.Name = "buttonExtractPDFText";
            this.buttonExtractPDFText.Size = new System.Drawing.Size(123, 23);
            this.buttonExtractPDFText.TabIndex = 20;
            this.buttonExtractPDFText.Text = "Extract PDF Text";
            this.buttonExtractPDFText.UseVisualStyleBackColor = true;
            this.buttonExtractPDFText.Click += new System.EventHandler(this.buttonExtractPDFText_Click);
            // 
            // lblResult
            // 
            this.lblResult.AcceptsReturn = true;
            this.lblResult.AcceptsTab = true;
            this.lblResult.Location = new System.Drawing.Point(12, 252);
            this.lblResult.Multiline = true;
            this.lblResult.Name = "lblResult";
            this.lblResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblResult.Size = new System.Drawing.Size(626, 104);
            this.lblResult.TabIndex = 21;
            // 
            // Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 368);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.buttonExtractPDFText);
            this.Controls.Add(this.GetPDFButton);
            this.Controls.Add(this.GetXMLButton);
            this.Controls.Add(this.GetCetInfo);
            this.Controls.Add(this.GetPlainButton);
            this.Controls.Add(this.textBoxAlias);
            this.Controls.Add(this.labelAlias);
            this.Controls.Add(this.buttonSignXML);
            this.Controls.Add(this.buttonVerifyXMLSignature);
            this.Controls.Add(this.buttonSignTxt);
            this.Controls.Add(this.buttonSignPDF);
            this.Controls.Add(this.buttonVerifyTxtSignature);
            this.Controls.Add(this.buttonVerifyPDFSignature);
            this.Controls.Add(this.buttonCertificate);
            this.Controls.Add(this.textBoxPwd);
            this.Controls.Add(this.labelPwd);
            this.Controls.Add(this.textBoxCertificate);
            this.Controls.Add(this.lblCertificate);
            this.Controls.Add(this.buttonSignature);
            this.Controls.Add(this.textBoxSignature);
            this.Controls.Add(this.lblSignature);
            this.Controls.Add(this.buttonDocument);
            this.Controls.Add(this.textBoxDocument);
            this.Controls.Add(this.lblDocument);
            this.Name = "Test";
            this.Text = "TestPDF";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
