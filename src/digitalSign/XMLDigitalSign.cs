/*
 * Signs an XML file with an enveloped XML-DSig signature written into the file's root element, and
 * checks or reads that signature later. The signed file holds both the content and the signature,
 * so verifying and reading need only that one file. Whitespace is kept both when signing and when
 * loading, so that the text that was digested is the text that is checked. The certificate stored
 * in KeyInfo is what readSigner reports, and it is what the base class compares with the caller's
 * certificate.
 */
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

//Firma XML-DSig envuelta dentro del propio documento

namespace digitalSign
{
    public class XMLDigitalSign : DigitalSign
    {
        /// <summary>
        /// Appends an enveloped signature over the whole document, with the signer's certificate
        /// in its KeyInfo, to the root element.
        /// </summary>
        protected override void signDocument(AsymmetricKeyParameter key, X509Certificate[] chain, string documentPath, string signedDocumentPath)
        {
            // Signing and checking load files the same way, which keeps their whitespace
            // identical.
            XmlDocument document = load(documentPath);
            SignedXml signedXml = new SignedXml(document);
            // The cast accepts only an RSA private key in CRT form. Any other key throws, and run
            // wraps that as a DocumentSignException.
            signedXml.SigningKey = DotNetUtilities.ToRSA((RsaPrivateCrtKeyParameters)key);
            // An empty URI makes the reference cover the whole document.
            Reference reference = new Reference(string.Empty);
            // The enveloped transform leaves the Signature element out of the digest, so appending
            // it afterwards does not break the signature.
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signedXml.AddReference(reference);
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(new X509Certificate2(chain[0].GetEncoded())));
            signedXml.ComputeSignature();
            // GetXml's element belongs to another document, so it is imported before it is
            // appended to the root.
            document.DocumentElement.AppendChild(document.ImportNode(signedXml.GetXml(), true));
            document.Save(signedDocumentPath);
        }

        /// <summary>
        /// The signed XML is the signature path; the document path is not used.
        /// </summary>
        protected override X509Certificate[] verifySignature(string documentPath, string signaturePath, X509Certificate certificate)
        {
            SignedXml signedXml = loadSignature(signaturePath);
            if (signedXml == null)
            {
                throw new DocumentSignException("The document has no signature");
            }
            // With verifyOnly true, only the signature value is checked against this certificate's
            // key. Validity dates, CA and CRL are left to the base class's checkCertificate.
            if (!signedXml.CheckSignature(new X509Certificate2(certificate.GetEncoded()), true))
            {
                throw new DocumentSignException("The signature does not match the document and the certificate");
            }
            // When KeyInfo holds no certificate this array holds null, and the base class then
            // reports that the document was not signed with the certificate.
            return new[] { signerCertificate(signedXml) };
        }

        protected override X509Certificate readSigner(string path)
        {
            SignedXml signedXml = loadSignature(path);
            return signedXml == null ? null : signerCertificate(signedXml);
        }

        private static XmlDocument load(string path)
        {
            XmlDocument document = new XmlDocument();
            // Without this setting, whitespace between elements would be dropped on load, and the
            // checked text would differ from the signed text.
            document.PreserveWhitespace = true;
            document.Load(path);
            return document;
        }

        /// <summary>
        /// The document's first Signature element, or null when it has none.
        /// </summary>
        private static SignedXml loadSignature(string path)
        {
            XmlDocument document = load(path);
            // The search covers any depth in the XML-DSig namespace. Only the first match is used,
            // so any later signatures are ignored.
            XmlNodeList signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (signatures.Count == 0)
            {
                return null;
            }
            SignedXml signedXml = new SignedXml(document);
            signedXml.LoadXml((XmlElement)signatures[0]);
            return signedXml;
        }

        private static X509Certificate signerCertificate(SignedXml signedXml)
        {
            // Returns the first certificate of the first X509Data clause that has one. Clauses of
            // other kinds are skipped.
            foreach (KeyInfoClause clause in signedXml.KeyInfo)
            {
                KeyInfoX509Data data = clause as KeyInfoX509Data;
                if (data != null && data.Certificates.Count > 0)
                {
                    return DotNetUtilities.FromX509Certificate((X509Certificate2)data.Certificates[0]);
                }
            }
            return null;
        }
    }
}
