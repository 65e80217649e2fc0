using System;

//Clase para manejar excepciones generadas durante el proceso de firmado

namespace digitalSign
{
    public class DocumentSignException : Exception
    {
        public DocumentSignException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure reachable through InnerException for callers.
        /// </summary>
        public DocumentSignException(string message, Exception inner) : base(message,inner)
        {
        }
    }
}
