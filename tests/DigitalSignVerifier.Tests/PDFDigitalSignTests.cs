/*
 * Runs PDF signing, verifying and signer reading through the form, and through ServerSideSign for
 * the CA and CRL path. Signed output is expected next to the input, with "-Signed.pdf" appended.
 * The tests check the keystore's password and alias handling, and three failures: the wrong
 * certificate, changed bytes and no signature.
 */
using System;
using System.IO;
using System.Text;
using GXCryptography;
using Xunit;

namespace DigitalSignVerifier.Tests
{
    public class PDFDigitalSignTests
    {
        [Fact]
        public void SignVerifyAndInfoThroughTheForm()
        {
            using (FormRunner runner = new FormRunner())
            {
                string document = runner.Copy("sample.pdf");
                // The form's output name is the input name without its extension, followed by
                // "-Signed.pdf".
                string signed = Path.Combine(runner.Folder, "sample-Signed.pdf");
                Assert.Equal("Result: OK", runner.Click("buttonSignPDF", document, FormRunner.Data("signer.p12")));
                Assert.Equal("Result: OK", runner.Click("buttonVerifyPDFSignature", signed, FormRunner.Data("signer.crt")));
                Assert.Equal("C=UY,O=Test Security,CN=Test CA\nCN=Test Signer", runner.Click("GetPDFButton", signed, ""));

                // For a name with no extension, the suffix is appended to the whole name, giving
                // "report-Signed.pdf".
                string unnamed = Path.Combine(runner.Folder, "report");
                File.Copy(document, unnamed);
                Assert.Equal("Result: OK", runner.Click("buttonSignPDF", unnamed, FormRunner.Data("signer.p12")));
                // Signing leaves the input file byte for byte unchanged.
                Assert.Equal(File.ReadAllBytes(document), File.ReadAllBytes(unnamed));
                Assert.Equal("Result: OK", runner.Click("buttonVerifyPDFSignature", unnamed + "-Signed.pdf", FormRunner.Data("signer.crt")));
            }
        }

        [Fact]
        public void VerifyFailsOnWrongCertificateChangedBytesAndUnsignedPdf()
        {
            using (FormRunner runner = new FormRunner())
            {
                string signed = Path.Combine(runner.Folder, "sample-Signed.pdf");
                runner.Click("buttonSignPDF", runner.Copy("sample.pdf"), FormRunner.Data("signer.p12"));
                // The signature matches its bytes, so the failure comes from checkCertificate's
                // comparison with other.cer.
                Assert.StartsWith("Result: The document was not signed", runner.Click("buttonVerifyPDFSignature", signed, FormRunner.Data("other.cer")));

                string changed = Path.Combine(runner.Folder, "changed.pdf");
                byte[] bytes = File.ReadAllBytes(signed);
                // Each ASCII character maps to one byte, so the string index is also the byte
                // index. The 'F' of "First" becomes 'G', which changes the signed bytes without
                // touching the signature.
                bytes[Encoding.ASCII.GetString(bytes).IndexOf("First page text")] = (byte)'G';
                File.WriteAllBytes(changed, bytes);
                Assert.StartsWith("Result: The signature", runner.Click("buttonVerifyPDFSignature", changed, FormRunner.Data("signer.crt")));

                Assert.Equal("Result: The document has no signature", runner.Click("buttonVerifyPDFSignature", FormRunner.Data("sample.pdf"), FormRunner.Data("signer.crt")));
                // An unsigned PDF gives a blank issuer and subject, which shows up as an empty
                // label.
                Assert.Equal("", runner.Click("GetPDFButton", FormRunner.Data("sample.pdf"), ""));
            }
        }

        [Fact]
        public void SigningNeedsThePasswordAndAKeyEntryAlias()
        {
            using (FormRunner runner = new FormRunner())
            {
                string document = runner.Copy("sample.pdf");
                string signed = Path.Combine(runner.Folder, "sample-Signed.pdf");
                // A wrong password fails while the PKCS#12 store is loading.
                Assert.NotEqual("Result: OK", runner.Click("buttonSignPDF", document, FormRunner.Data("signer.p12"), password: "wrong"));
                Assert.Equal("Result: The keystore has no key entry nobody", runner.Click("buttonSignPDF", document, FormRunner.Data("signer.p12"), alias: "nobody"));
                // Keystore errors stop sign before signDocument runs, so no output file is
                // created.
                Assert.False(File.Exists(signed));
                Assert.Equal("Result: OK", runner.Click("buttonSignPDF", document, FormRunner.Data("signer.p12"), alias: "signer"));
            }
        }

        [Fact]
        public void CaAndCrlCheck()
        {
            using (FormRunner runner = new FormRunner())
            {
                string signed = Path.Combine(runner.Folder, "signer.pdf");
                string other = Path.Combine(runner.Folder, "other.pdf");
                // An empty alias makes readKeyStore take the first key entry.
                Assert.Equal("", ServerSideSign.signDocument("digitalSign.PDFDigitalSign", FormRunner.Data("signer.p12"), "secret", "", FormRunner.Data("sample.pdf"), signed));
                Assert.Equal("", ServerSideSign.signDocument("digitalSign.PDFDigitalSign", FormRunner.Data("other.p12"), "secret", "", FormRunner.Data("sample.pdf"), other));
                // The document path is null because PDF verification reads only the signed file.
                // validateCA turns on the CA signature and CRL checks.
                Func<string, string, string, string> verify = (pdf, certificate, crl) => ServerSideSign.verifyDigitalSignature("digitalSign.PDFDigitalSign",
                    FormRunner.Data("ca.cer"), FormRunner.Data(crl), FormRunner.Data(certificate), null, pdf, true, DateTime.Now);
                Assert.Equal("", verify(signed, "signer.crt", "empty.crl"));
                Assert.Contains("revoked", verify(signed, "signer.crt", "revoked.crl"));
                // Only a failure is asserted. other.p12's certificate is expected not to verify
                // against ca.cer.
                Assert.NotEqual("", verify(other, "other.cer", "empty.crl"));
            }
        }
    }
}
