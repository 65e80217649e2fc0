using System;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

//Clase base de los manejadores de firma: PDF, texto plano y XML

namespace digitalSign
{
    /// <summary>
    /// What the three handlers share: the keystore, certificate files and the check of a signer's
    /// certificate. Every failure comes out as a DocumentSignException.
    /// </summary>
    public abstract class DigitalSign
    {
        public void sign(string certificatePath, string password, string alias, string documentPath, string signedDocumentPath)
        {
            run(() =>
            {
                AsymmetricKeyParameter key;
                X509Certificate[] chain;
                readKeyStore(certificatePath, password, alias, out key, out chain);
                signDocument(key, chain, documentPath, signedDocumentPath);
            });
        }

        public void verify(string caCertificatePath, string crlPath, string certificatePath, string documentPath, string signaturePath, bool validateCA, DateTime date)
        {
            run(() =>
            {
                X509Certificate certificate = readCertificate(certificatePath);
                foreach (X509Certificate signer in verifySignature(documentPath, signaturePath, certificate))
                {
                    checkCertificate(signer, certificate, caCertificatePath, crlPath, validateCA, date);
                }
            });
        }

        public CetificateInformationBean getSignerInformation(string path)
        {
            X509Certificate signer = null;
            run(() => signer = readSigner(path));
            return getCertificateInformation(signer);
        }

        protected abstract void signDocument(AsymmetricKeyParameter key, X509Certificate[] chain, string documentPath, string signedDocumentPath);

        /// <summary>
        /// Fails when a signature does not match the document, and returns the certificate of every
        /// signer.
        /// </summary>
        protected abstract X509Certificate[] verifySignature(string documentPath, string signaturePath, X509Certificate certificate);

        /// <summary>
        /// The certificate of the signer, or null when the document holds no signature.
        /// </summary>
        protected abstract X509Certificate readSigner(string path);

        public static CetificateInformationBean getCertificateInformation(X509Certificate certificate)
        {
            if (certificate == null)
            {
                return new CetificateInformationBean(string.Empty, string.Empty);
            }
            return new CetificateInformationBean(certificate.IssuerDN.ToString(), certificate.SubjectDN.ToString());
        }

        /// <summary>
        /// Reads a DER or PEM certificate file.
        /// </summary>
        public static X509Certificate readCertificate(string path)
        {
            X509Certificate certificate = null;
            run(() => certificate = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(path)));
            if (certificate == null)
            {
                throw new DocumentSignException("No certificate in " + path);
            }
            return certificate;
        }

        /// <summary>
        /// An empty alias takes the keystore's first key entry.
        /// </summary>
        private static void readKeyStore(string path, string password, string alias, out AsymmetricKeyParameter key, out X509Certificate[] chain)
        {
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            using (FileStream stream = File.OpenRead(path))
            {
                store.Load(stream, password.ToCharArray());
            }
            if (string.IsNullOrEmpty(alias))
            {
                alias = store.Aliases.FirstOrDefault(store.IsKeyEntry);
            }
            if (alias == null || !store.IsKeyEntry(alias))
            {
                throw new DocumentSignException("The keystore has no key entry " + alias);
            }
            key = store.GetKey(alias).Key;
            chain = store.GetCertificateChain(alias).Select(entry => entry.Certificate).ToArray();
        }

        /// <summary>
        /// The signer must hold the given certificate, valid on the date. With validateCA it must
        /// also be issued by the CA and not be listed in the CRL.
        /// </summary>
        private static void checkCertificate(X509Certificate signer, X509Certificate certificate, string caCertificatePath, string crlPath, bool validateCA, DateTime date)
        {
            if (!certificate.Equals(signer))
            {
                throw new DocumentSignException("The document was not signed with the certificate " + certificate.SubjectDN);
            }
            signer.CheckValidity(date);
            if (validateCA)
            {
                signer.Verify(readCertificate(caCertificatePath).GetPublicKey());
                X509Crl crl = new X509CrlParser().ReadCrl(File.ReadAllBytes(crlPath));
                if (crl.IsRevoked(signer))
                {
                    throw new DocumentSignException("The certificate " + signer.SubjectDN + " is revoked");
                }
            }
        }

        private static void run(Action action)
        {
            try
            {
                action();
            }
            catch (DocumentSignException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new DocumentSignException(ex.Message, ex);
            }
        }
    }
}
