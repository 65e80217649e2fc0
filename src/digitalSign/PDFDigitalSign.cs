/*
 * Signs a PDF by writing an invisible signature into a copy through iTextSharp, and checks or
 * reads signatures kept inside that signed PDF. The base class's sign reads the keystore before
 * calling signDocument. Its verify takes the certificates that verifySignature returns and checks
 * each one against the caller's certificate, so this class only proves that every signature
 * matches the bytes. readSigner gives the first signature's certificate, which becomes the issuer
 * and subject shown to callers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.X509;

//Firma invisible dentro del documento PDF

namespace digitalSign
{
    public class PDFDigitalSign : DigitalSign
    {
        /// <summary>
        /// The whole PDF is read before the output is opened, so both paths may be the same.
        /// </summary>
        protected override void signDocument(AsymmetricKeyParameter key, X509Certificate[] chain, string documentPath, string signedDocumentPath)
        {
            PdfReader reader = new PdfReader(File.ReadAllBytes(documentPath));
            using (FileStream output = new FileStream(signedDocumentPath, FileMode.Create))
            {
                // The '\0' version argument leaves the PDF version of the input unchanged.
                PdfStamper stamper = PdfStamper.CreateSignature(reader, output, '\0');
                // The null argument passes no CRLs. The key and chain come straight from the
                // keystore entry.
                stamper.SignatureAppearance.SetCrypto(key, chain, null, PdfSignatureAppearance.WincerSigned);
                // Closing the stamper writes the signed PDF, so it must happen before the using
                // block disposes the output stream.
                stamper.Close();
            }
        }

        /// <summary>
        /// The signed PDF is the signature path; the document path is not used.
        /// </summary>
        protected override X509Certificate[] verifySignature(string documentPath, string signaturePath, X509Certificate certificate)
        {
            AcroFields fields = new PdfReader(signaturePath).AcroFields;
            IList<string> names = fields.GetSignatureNames();
            // An unsigned PDF stops here with its own message instead of passing with an empty
            // list.
            if (names.Count == 0)
            {
                throw new DocumentSignException("The document has no signature");
            }
            // Each signature field is checked in turn. The first mismatch throws, so a certificate
            // list is returned only when all of them match.
            return names.Select(name =>
            {
                PdfPkcs7 pkcs7 = fields.VerifySignature(name);
                if (!pkcs7.Verify())
                {
                    throw new DocumentSignException("The signature " + name + " does not match the document");
                }
                return pkcs7.SigningCertificate;
            }).ToArray();
        }

        protected override X509Certificate readSigner(string path)
        {
            AcroFields fields = new PdfReader(path).AcroFields;
            // Returns null for a PDF with no signature fields, and the base class turns that into
            // a blank issuer and subject.
            return fields.GetSignatureNames().Select(name => fields.VerifySignature(name).SigningCertificate).FirstOrDefault();
        }
    }
}
