//Datos del certificado de un firmante: emisor y sujeto

namespace digitalSign
{
    public class CetificateInformationBean
    {
        private readonly string issuerDN;
        private readonly string subjectDN;

        /// <summary>
        /// Null is kept as a blank string, because the form trims both values.
        /// </summary>
        public CetificateInformationBean(string issuerDN, string subjectDN)
        {
            this.issuerDN = issuerDN ?? string.Empty;
            this.subjectDN = subjectDN ?? string.Empty;
        }

        public string getIssuerDN()
        {
            return issuerDN;
        }

        public string getSubjectDN()
        {
            return subjectDN;
        }
    }
}
