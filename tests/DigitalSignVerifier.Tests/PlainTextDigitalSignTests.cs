/*
 * Signs a text file through the form and checks the detached signature written beside it as
 * ".sign". The tests cover a matching check, reading the signer, and failures for the wrong
 * certificate, changed text and a missing signature path.
 */
using System.IO;
using Xunit;

namespace DigitalSignVerifier.Tests
{
    public class PlainTextDigitalSignTests
    {
        [Fact]
        public void SignVerifyAndInfoThroughTheForm()
        {
            using (FormRunner runner = new FormRunner())
            {
                string document = runner.Write("notes.txt", "Plain text to sign.\n");
                Assert.Equal("Result: OK", runner.Click("buttonSignTxt", document, FormRunner.Data("signer.p12")));
                // Verifying needs the original text and the ".sign" file that signing produced.
                Assert.Equal("Result: OK", runner.Click("buttonVerifyTxtSignature", document, FormRunner.Data("signer.crt"), document + ".sign"));
                Assert.Equal("C=UY,O=Test Security,CN=Test CA\nCN=Test Signer", runner.Click("GetPlainButton", document + ".sign", ""));
            }
        }

        [Fact]
        public void VerifyFailsOnChangedTextWrongCertificateAndNoSignature()
        {
            using (FormRunner runner = new FormRunner())
            {
                string document = runner.Write("notes.txt", "Plain text to sign.\n");
                runner.Click("buttonSignTxt", document, FormRunner.Data("signer.p12"));
                // other.cer does not hold the signing key, so PlainTextDigitalSign's own mismatch
                // message is expected.
                Assert.StartsWith("Result: The signature does not match", runner.Click("buttonVerifyTxtSignature", document, FormRunner.Data("other.cer"), document + ".sign"));
                File.WriteAllText(document, "Plain text to sign!\n");
                // Changed text makes the CMS library's digest check throw, and its message is what
                // shows.
                Assert.Contains("message-digest", runner.Click("buttonVerifyTxtSignature", document, FormRunner.Data("signer.crt"), document + ".sign"));
                // The signature box is left empty, so there is no signature file to check against.
                Assert.NotEqual("Result: OK", runner.Click("buttonVerifyTxtSignature", document, FormRunner.Data("signer.crt")));
                // None of these failures closes the form.
                Assert.True(runner.IsOpen);
            }
        }
    }
}
