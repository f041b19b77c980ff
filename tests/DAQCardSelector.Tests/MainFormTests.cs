/*
 * Runs MainForm for real in two tests: one checks which card type the select button writes to
 * cardtype.txt in the working directory, the other that the form's icon matches the embedded icon
 * resource byte for byte.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DAQCardSelector.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// The null case leaves the radio buttons as the form sets them, so MNI is the expected
        /// default.
        /// </summary>
        [Theory]
        [InlineData(null, "MNI")]
        [InlineData("radioMNX", "MNX")]
        public void SelectWritesTheChosenCardTypeAndExits(string radioToCheck, string expected)
        {
            string oldFolder = Environment.CurrentDirectory;
            // Each run gets its own empty temp folder as working directory, since the assertion
            // reads cardtype.txt from there.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            try
            {
                var form = new MainForm();
                if (radioToCheck != null)
                    ((RadioButton)form.Controls.Find(radioToCheck, true)[0]).Checked = true;
                // The click is queued for Shown because Application.Run blocks until the form
                // closes, so the test finishes only if clicking select closes it.
                form.Shown += (s, e) => ((Button)form.Controls.Find("btnSelect", true)[0]).PerformClick();

                Application.Run(form);

                Assert.Equal(expected, File.ReadAllText(Path.Combine(folder, "cardtype.txt")));
            }
            finally
            {
                Environment.CurrentDirectory = oldFolder;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FormTakesItsIconFromTheEmbeddedResource()
        {
            // Checked first: without the resource the form would stop on a modal warning.
            using var stream = typeof(MainForm).Assembly.GetManifestResourceStream("DAQCardSelector.icons.ctsh.ico");
            Assert.NotNull(stream);
            var expected = new MemoryStream();
            stream.CopyTo(expected);

            using var form = new MainForm();
            var actual = new MemoryStream();
            // Matching bytes show the form's icon was loaded from that resource.
            form.Icon.Save(actual);

            Assert.Equal(expected.ToArray(), actual.ToArray());
        }
    }
}
