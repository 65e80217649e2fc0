using System;
using System.Linq;
using UglyToad.PdfPig;

//Herramientas para documentos PDF

namespace SelmeVex.digitalSign
{
    public static class PDFTools
    {
        /// <summary>
        /// The text of every page, in page order, or the error's message when the file cannot be
        /// read.
        /// </summary>
        public static string extraerTextoPDF(string path)
        {
            try
            {
                using (PdfDocument document = PdfDocument.Open(path))
                {
                    return string.Join(Environment.NewLine, document.GetPages().Select(page => page.Text));
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
