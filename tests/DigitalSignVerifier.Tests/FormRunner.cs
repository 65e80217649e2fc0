/*
 * Drives the signing form as a user would: each call fills its text boxes, presses one button and
 * returns the label text. The tests only ever see what the form shows. Every runner owns a fresh
 * temporary folder for the files it writes, and Dispose removes the folder along with the form.
 * The assembly attribute runs the tests one at a time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DigitalSignVerifier;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigitalSignVerifier.Tests
{
    /// <summary>
    /// Shows the form, fills its boxes by control name, clicks a button and reads the result box.
    /// Files are written to a folder of their own.
    /// </summary>
    internal sealed class FormRunner : IDisposable
    {
        /// <summary>
        /// Random names keep the folders of different runners apart.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Test form = new Test();

        public FormRunner()
        {
            Directory.CreateDirectory(Folder);
            form.Show();
        }

        public static string Data(string name)
        {
            // Fixture files are read from a data folder under the test assembly's base directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public string Copy(string name)
        {
            string path = Path.Combine(Folder, name);
            // File.Copy throws if the target already exists, so a runner can copy each name only
            // once.
            File.Copy(Data(name), path);
            return path;
        }

        public string Write(string name, string text)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        public bool IsOpen
        {
            get { return form.Visible; }
        }

        public string Click(string button, string document, string certificate, string signature = "", string password = "secret", string alias = "")
        {
            form.Controls["textBoxDocument"].Text = document;
            form.Controls["textBoxSignature"].Text = signature;
            form.Controls["textBoxCertificate"].Text = certificate;
            form.Controls["textBoxPwd"].Text = password;
            form.Controls["textBoxAlias"].Text = alias;
            // Setting a known value first means an empty result proves that the click itself
            // cleared the label.
            form.Controls["lblResult"].Text = "before";
            ((Button)form.Controls[button]).PerformClick();
            return form.Controls["lblResult"].Text;
        }

        public void Dispose()
        {
            form.Dispose();
            // The form is disposed first, then the folder and everything in it are deleted.
            Directory.Delete(Folder, true);
        }
    }
}
