/*
 * Checks the form's certificate-information and PDF-text buttons, and that an unknown handler name
 * comes back as a message instead of an exception.
 */
using GXCryptography;
using Xunit;

namespace DigitalSignVerifier.Tests
{
    public class LibraryCoreTests
    {
        [Fact]
        public void GetCertificateInfoShowsIssuerAndSubjectAndClearsOnOtherFiles()
        {
            using (FormRunner runner = new FormRunner())
            {
                // The expected text is the issuer and the subject, joined by a newline.
                Assert.Equal("C=UY,O=Test Security,CN=Test CA\nCN=Test Signer", runner.Click("GetCetInfo", "", FormRunner.Data("signer.crt")));
                // A PDF given as a certificate cannot be parsed, so the caught failure yields a
                // blank issuer and subject.
                Assert.Equal("", runner.Click("GetCetInfo", "", FormRunner.Data("sample.pdf")));
                Assert.True(runner.IsOpen);
            }
        }

        [Fact]
        public void ExtractPdfTextShowsEveryPageInOrder()
        {
            using (FormRunner runner = new FormRunner())
            {
                string text = runner.Click("buttonExtractPDFText", FormRunner.Data("sample.pdf"), "");
                Assert.True(text.IndexOf("First page text") >= 0 && text.IndexOf("First page text") < text.IndexOf("Second page text"), text);
                // An empty path still shows text, because extraerTextoPDF returns the error's
                // message.
                Assert.NotEqual("", runner.Click("buttonExtractPDFText", "", ""));
                Assert.True(runner.IsOpen);
            }
        }

        [Fact]
        public void UnknownHandlerComesBackAsMessage()
        {
            // getHandler puts the unknown name into its message, and signDocument returns that
            // message.
            Assert.Contains("digitalSign.NoSuchSign", ServerSideSign.signDocument("digitalSign.NoSuchSign", FormRunner.Data("signer.p12"), "secret", "", FormRunner.Data("sample.pdf"), "out.pdf"));
        }
    }
}
