/*
 * Unit tests that call the string, rich-text, validator, file and open-form helpers directly with
 * small inputs and check what they return or how they change a control. The file and form tests
 * work in a fresh temporary folder from NewFolder and delete it at the end. The static constructor
 * makes Ui's type initializer run before any test reaches FileIO.
 */
using System.Drawing;

namespace ObdeVik.Tests
{
    public class LibraryTests
    {
        // FileIO needs the entry assembly that Ui's type initializer provides.
        static LibraryTests() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Ui).TypeHandle); }

        /// <summary>
        /// Creates a folder under the temp path with a GUID in its name ("N" form, 32 hex digits
        /// without dashes), so separate calls never share a folder.
        /// </summary>
        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obdevik-lib-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void StringHelpersCutAndInsertAtTheirMarker()
        {
            // SubstringBackwardTo keeps the text before the last marker: "a/b/c" cut at its last
            // "/" gives "a/b".
            Assert.Equal("a/b", "a/b/c".SubstringBackwardTo("/"));
            // InsertInto puts the value right after the marker; when the marker is absent, as in
            // "abcd", the text comes back unchanged.
            Assert.Equal("ab=Xcd", "ab=cd".InsertInto("=", "X"));
            Assert.Equal("abcd", "abcd".InsertInto("=", "X"));
        }

        [Fact]
        public void RichTextBoxReadsATableAndHighlightsOnlyText()
        {
            using (RichTextBox rtb = new RichTextBox())
            {
                rtb.Text = "idx;level\n1;info\n2;warning\n3;error";
                // A header line and three data lines give three entries, and end comes back as 4,
                // the number of lines in the text.
                Dictionary<int, Dictionary<string, string>> table = rtb.ToDictionary(0, out int end);
                Assert.Equal(3, table.Count);
                Assert.Equal(4, end);

                rtb.Text = "par 1";
                // "par" is also an RTF control word, so the visible text must stay "par 1" after
                // highlighting, with only the formatting changed.
                rtb.HighlightText("par", Color.Yellow, true);
                // Mono's reader turns the closing \par into a line break.
                Assert.Equal("par 1", rtb.Text.TrimEnd('\n'));
            }
        }

        [Fact]
        public void ValidatorChecksTheGivenPrefixAndRange()
        {
            using (TextBox tb = new TextBox())
            {
                tb.Text = "ttyUSB0";
                tb.CheckStartsWith("tty");
                // A text that starts with the required prefix must not turn the box to the error
                // color.
                Assert.NotEqual(Validator.COLOR_NOK, tb.ForeColor);

                tb.Text = "12a";
                // The caret sits after the 'a', which lies outside the range '0'..'9', so the
                // check marks the box with COLOR_NOK.
                tb.SelectionStart = 3;
                tb.CheckValue((byte)'0', (byte)'9', new List<byte> { (byte)'5' });
                Assert.Equal(Validator.COLOR_NOK, tb.ForeColor);
            }
        }

        [Fact]
        public void FileIOCopesWithMissingFilesAndFolders()
        {
            string dir = NewFolder();
            string missing = Path.Combine(dir, "missing.xml");
            // Arranges an OK answer for the message box that the missing file raises, so the read
            // below does not wait on it.
            Ui.AnswerMessageBox("OK");
            // Reading an element from a file that does not exist yields an empty string rather
            // than an exception.
            Assert.Equal("", FileIO.ExtractFileElement("name", missing));

            // Copying from a source folder that does not exist neither throws nor creates any file
            // in the target.
            FileIO.CopyFilesFromFolder(Path.Combine(dir, "gone"), dir, "*.xml");
            Assert.Empty(Directory.GetFiles(dir));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpenFormStartsInTheFolderOfTheLoadedFile()
        {
            string dir = NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            string file = Path.Combine(dir, "last.txt");
            File.WriteAllText(file, "x");
            // The third argument is the last loaded file: the tree's root node must hold that
            // file's folder in its Tag and have a child node keyed by the subfolder's name.
            using (FOpen form = new FOpen(false, "*.xml", file, false))
            {
                TreeView tv = (TreeView)form.Controls.Find("TV", true).First();
                Assert.Equal(dir, tv.Nodes[0].Tag);
                Assert.True(tv.Nodes[0].Nodes.ContainsKey("sub"));
            }
            Directory.Delete(dir, true);
        }
    }
}
