/*
 * Signs a small XML order through the form into an "-Signed.xml" file, and checks that the
 * signature matches, that the signer can be read back, and that a changed element or an unsigned
 * file fails.
 */
using System.IO;
using Xunit;

namespace DigitalSignVerifier.Tests
{
    public class XMLDigitalSignTests
    {
        private const string Xml = "<order>\n  <item>Book</item>\n</order>\n";

        [Fact]
        public void SignVerifyAndInfoThroughTheForm()
        {
            using (FormRunner runner = new FormRunner())
            {
                string signed = Path.Combine(runner.Folder, "order-Signed.xml");
                Assert.Equal("Result: OK", runner.Click("buttonSignXML", runner.Write("order.xml", Xml), FormRunner.Data("signer.p12")));
                // The prefix is "<order>\n  <item>Book</item>\n". The signature is inserted before
                // the closing root tag, and the whitespace before it is kept.
                Assert.StartsWith(Xml.TrimEnd('\n').Replace("</order>", ""), File.ReadAllText(signed));
                Assert.Equal("Result: OK", runner.Click("buttonVerifyXMLSignature", signed, FormRunner.Data("signer.crt")));
                Assert.Equal("C=UY,O=Test Security,CN=Test CA\nCN=Test Signer", runner.Click("GetXMLButton", signed, ""));

                string unnamed = runner.Write("order", Xml);
                Assert.Equal("Result: OK", runner.Click("buttonSignXML", unnamed, FormRunner.Data("signer.p12")));
                // Signing leaves the unnamed input's text unchanged.
                Assert.Equal(Xml, File.ReadAllText(unnamed));
                Assert.Equal("Result: OK", runner.Click("buttonVerifyXMLSignature", unnamed + "-Signed.xml", FormRunner.Data("signer.crt")));
            }
        }

        [Fact]
        public void VerifyFailsOnChangedElementAndUnsignedFile()
        {
            using (FormRunner runner = new FormRunner())
            {
                string document = runner.Write("order.xml", Xml);
                string signed = Path.Combine(runner.Folder, "order-Signed.xml");
                runner.Click("buttonSignXML", document, FormRunner.Data("signer.p12"));
                // Editing the item's text changes the digested content, while the stored signature
                // stays as it was.
                File.WriteAllText(signed, File.ReadAllText(signed).Replace(">Book<", ">Pen<"));
                Assert.StartsWith("Result: The signature does not match", runner.Click("buttonVerifyXMLSignature", signed, FormRunner.Data("signer.crt")));
                // The original file has no Signature element, so loadSignature returns null.
                Assert.Equal("Result: The document has no signature", runner.Click("buttonVerifyXMLSignature", document, FormRunner.Data("signer.crt")));
            }
        }
    }
}
