/*
 * Makes and checks a detached CMS signature for a text file: the signature goes to its own file,
 * and the text stays as it was. Because the content is not embedded, verifying needs both the
 * original text and the signature file, and any change to either makes the check fail. Each
 * signer's certificate is looked up among the certificates stored in the signature. That lets
 * readSigner report a signer from the signature file alone, and lets the base class compare it
 * with the certificate the caller gave.
 */
using System.IO;
using System.Linq;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;

//Firma separada (CMS, PKCS#7) de un archivo de texto

namespace digitalSign
{
    public class PlainTextDigitalSign : DigitalSign
    {
        /// <summary>
        /// Writes a detached SignedData, SHA-256 with RSA, that holds the signer's certificate.
        /// </summary>
        protected override void signDocument(AsymmetricKeyParameter key, X509Certificate[] chain, string documentPath, string signedDocumentPath)
        {
            CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
            // The first chain entry is taken as the signer's certificate. An empty chain throws
            // here, and the base class's run turns that into a DocumentSignException.
            generator.AddSigner(key, chain[0], CmsSignedGenerator.EncryptionRsa, CmsSignedGenerator.DigestSha256);
            // Only the signer's certificate is stored, not the rest of the chain.
            // signerCertificate and readSigner depend on finding it there.
            generator.AddCertificates(CollectionUtilities.CreateStore(new[] { chain[0] }));
            // The false argument leaves the content out of the SignedData, which is what makes the
            // signature detached.
            CmsSignedData signedData = generator.Generate(new CmsProcessableByteArray(File.ReadAllBytes(documentPath)), false);
            File.WriteAllBytes(signedDocumentPath, signedData.GetEncoded());
        }

        protected override X509Certificate[] verifySignature(string documentPath, string signaturePath, X509Certificate certificate)
        {
            // The original text is joined back to the signature so that its digest can be
            // recomputed.
            CmsSignedData signedData = new CmsSignedData(new CmsProcessableByteArray(File.ReadAllBytes(documentPath)), File.ReadAllBytes(signaturePath));
            return signedData.GetSignerInfos().GetSigners().Select(signer =>
            {
                // The check uses the caller's certificate, not the embedded one, so a different
                // certificate fails with this message. Changed text fails inside Verify with the
                // library's own exception instead.
                if (!signer.Verify(certificate))
                {
                    throw new DocumentSignException("The signature does not match the document and the certificate");
                }
                // May be null when no embedded certificate matches the signer's ID. The base
                // class's equality check then rejects it.
                return signerCertificate(signedData, signer);
            }).ToArray();
        }

        /// <summary>
        /// The path is the signature file.
        /// </summary>
        protected override X509Certificate readSigner(string path)
        {
            CmsSignedData signedData = new CmsSignedData(File.ReadAllBytes(path));
            // The first signer only, or null when the SignedData holds no signers.
            return signedData.GetSignerInfos().GetSigners().Select(signer => signerCertificate(signedData, signer)).FirstOrDefault();
        }

        private static X509Certificate signerCertificate(CmsSignedData signedData, SignerInformation signer)
        {
            return signedData.GetCertificates().EnumerateMatches(signer.SignerID).FirstOrDefault();
        }
    }
}
