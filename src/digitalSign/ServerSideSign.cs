using System;
using digitalSign;

//Punto de entrada de la firma: elige el manejador por su nombre y devuelve el error como texto

namespace GXCryptography
{
    /// <summary>
    /// The handler name is the full name of a class derived from digitalSign.DigitalSign. Signing
    /// and verifying return "" on success and the failure's message otherwise.
    /// </summary>
    public static class ServerSideSign
    {
        public static string signDocument(string handlerName, string certificatePath, string password, string alias, string documentPath, string signedDocumentPath)
        {
            try
            {
                getHandler(handlerName).sign(certificatePath, password, alias, documentPath, signedDocumentPath);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string verifyDigitalSignature(string handlerName, string caCertificatePath, string crlPath, string certificatePath, string documentPath, string signaturePath, bool validateCA, DateTime date)
        {
            try
            {
                getHandler(handlerName).verify(caCertificatePath, crlPath, certificatePath, documentPath, signaturePath, validateCA, date);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Blank issuer and subject when the document holds no signature that can be read.
        /// </summary>
        public static CetificateInformationBean getSignerInformation(string handlerName, string path)
        {
            try
            {
                return getHandler(handlerName).getSignerInformation(path);
            }
            catch (Exception)
            {
                return DigitalSign.getCertificateInformation(null);
            }
        }

        public static CetificateInformationBean getSignerInformation(string certificatePath)
        {
            try
            {
                return DigitalSign.getCertificateInformation(DigitalSign.readCertificate(certificatePath));
            }
            catch (Exception)
            {
                return DigitalSign.getCertificateInformation(null);
            }
        }

        private static DigitalSign getHandler(string handlerName)
        {
            Type type = typeof(DigitalSign).Assembly.GetType(handlerName);
            if (type == null || !typeof(DigitalSign).IsAssignableFrom(type))
            {
                throw new DocumentSignException("Unknown signature handler " + handlerName);
            }
            return (DigitalSign)Activator.CreateInstance(type);
        }
    }
}
