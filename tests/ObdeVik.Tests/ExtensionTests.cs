/*
 * Exercises the extension methods on Windows Forms controls through round trips and
 * rearrangements: a grid written to XML and read back into reordered columns, clipboard paste and
 * auto fill, row helpers next to the new-row placeholder, menu item import, a panel's values kept
 * in a dictionary, and tree nodes whose text is rebuilt from a dictionary of element name, content
 * and attributes. Grids sit on a form that is shown before the calls. The static constructor
 * forces Ui's type initializer to run before any test reaches FileIO.
 */
namespace ObdeVik.Tests
{
    public class ExtensionTests
    {
        // FileIO needs the entry assembly that Ui's type initializer provides.
        static ExtensionTests() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Ui).TypeHandle); }

        /// <summary>
        /// Each column gets the header as both name and header text. With AllowUserToAddRows off,
        /// Rows holds no placeholder row. The grid is added to the form so it is shown along with
        /// it.
        /// </summary>
        static DataGridView Grid(Form form, params string[] headers)
        {
            DataGridView dgv = new DataGridView { AllowUserToAddRows = false, Dock = DockStyle.Fill };
            foreach (string h in headers)
                dgv.Columns.Add(h, h);
            form.Controls.Add(dgv);
            return dgv;
        }

        [Fact]
        public void AGridSavedAsXmlReadsBackByHeaderText()
        {
            using (Form form = new Form())
            {
                DataGridView dgv = Grid(form, "idx", "level", "message");
                dgv.Rows.Add("4200", "warning", "Zähler <1> & 2");
                dgv.Rows.Add("4199", "info", "");
                form.Show();
                dgv.SelectAll();
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
                FileIO.Write(file, dgv.ToXML("log", "record", false));

                // The second grid lists the same headers in a different order, so the expected
                // rows show that values are matched by header text, not by position. The markup
                // characters, the umlaut and the empty message must survive the round trip.
                DataGridView back = Grid(form, "message", "idx", "level");
                back.FromFile(file, "record");
                File.Delete(file);
                Assert.Equal(2, back.Rows.Count);
                Assert.Equal(new object[] { "Zähler <1> & 2", "4200", "warning" }, back.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal(new object[] { "", "4199", "info" }, back.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }

        [Fact]
        public void PasteAndAutoFillAddEveryRowTheyNeed()
        {
            using (Form form = new Form())
            {
                DataGridView dgv = Grid(form, "a", "b");
                dgv.Rows.Add("1", "x");
                dgv.Rows.Add("2", "y");
                form.Show();
                // Pasting at row 1 overwrites that row with the first clipboard line and appends
                // rows for the other two, giving 1, 3, 4, 5 in column a.
                dgv.CurrentCell = dgv[0, 1];
                Clipboard.SetText("3\tp\r\n4\tq\r\n5\tr\r\n");
                dgv.Paste();
                Assert.Equal(new[] { "1", "3", "4", "5" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => dgv.GetVal(0, r.Index)));

                dgv.ClearSelection();
                dgv[1, 0].Selected = true;
                // Filling 6 rows below the one selected cell in row 0 needs rows 0 to 6. The grid
                // therefore grows from 4 to 7 rows, and every b cell, the pasted ones included,
                // becomes x.
                dgv.AutoFill(6);
                Assert.Equal(7, dgv.Rows.Count);
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("x", dgv.GetVal(1, r.Index)));
            }
        }

        [Fact]
        public void GridLineHelpersMindThePlaceholderAndTheToolTipKey()
        {
            using (Form form = new Form())
            {
                DataGridView dgv = Grid(form, "a");
                form.Show();
                // On a grid without rows the copy must add nothing.
                dgv.CopyAllValuesFromColumnAsNewLines(0);
                Assert.Equal(0, dgv.Rows.Count);

                dgv.Columns[0].ToolTipText = "key";
                dgv.Rows.Add("1");
                dgv.Rows.Add("1");
                // FindRedundance finds the column by its tool tip text, and the two equal values
                // make it report a duplicate.
                Assert.True(dgv.FindRedundance("key", false));

                dgv.AllowUserToAddRows = true;
                dgv.Rows.Add("2");
                // With the placeholder now shown after row 2, the test expects the values 1, 1, 2
                // and an empty last row to stay where they are after the move.
                dgv.CurrentCell = dgv[0, 1];
                dgv[0, 2].Selected = true;
                dgv.MoveLineDown();
                Assert.Equal(new[] { "1", "1", "2", "" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => dgv.GetVal(0, r.Index)));

                // On the placeholder nothing moves.
                dgv.CurrentCell = dgv[0, 3];
                dgv.MoveLineDown();
                Assert.Equal(new[] { "1", "1", "2", "" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => dgv.GetVal(0, r.Index)));
            }
        }

        class SubItem : ToolStripMenuItem { }

        [Fact]
        public void AMenuImportCopiesItemsAndSeparatorsAndSkipsOtherItems()
        {
            using (ContextMenuStrip from = new ContextMenuStrip())
            using (ContextMenuStrip to = new ContextMenuStrip())
            {
                from.Items.Add(new ToolStripMenuItem("a"));
                from.Items.Add(new ToolStripTextBox());
                from.Items.Add(new ToolStripSeparator());
                from.Items.Add(new SubItem { Text = "b" });
                // SubItem derives from ToolStripMenuItem. The expected texts a, separator, b show
                // that it is copied while the text box is left out.
                to.ImportFrom(from.Items);
                Assert.Equal(new[] { "a", "", "b" }, to.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // The separator must arrive as a real ToolStripSeparator, not as a menu item with
                // empty text.
                Assert.IsType<ToolStripSeparator>(to.Items[1]);
            }
        }

        [Fact]
        public void ANumericUpDownKeepsItsDecimalsThroughADictionary()
        {
            using (Panel panel = new Panel())
            {
                NumericUpDown nud = new NumericUpDown { Tag = "n", DecimalPlaces = 2, Value = 1.25m };
                panel.Controls.Add(nud);
                // Tag n serves as the dictionary key. Resetting the value to 0 before reading back
                // shows that the two decimals came from the dictionary.
                Dictionary<string, string> dic = panel.ViewToDictionary();
                nud.Value = 0;
                panel.DictionaryToView(dic);
                Assert.Equal(1.25m, nud.Value);
            }
        }

        /// <summary>
        /// Keys and values alternate, so the array must have an even length. The key equal to the
        /// node name supplies the element text and the other keys become attributes, as the
        /// expected texts below show.
        /// </summary>
        static TreeNode Node(string name, params string[] keysAndValues)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            for (int i = 0; i < keysAndValues.Length; i += 2)
                dic.Add(keysAndValues[i], keysAndValues[i + 1]);
            return ExtensionTreeNode.CreateTreeNode(name, dic);
        }

        static string[] Texts(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        [Fact]
        public void RecreatedTreeNodesKeepTheirTreeAndNoSiblingIsSkipped()
        {
            using (TreeView tv = new TreeView())
            {
                // An empty tree has no start node.
                Assert.Null(tv.GetStartnode());

                tv.Nodes.Add(Node("x", "x", "a b"));
                // RemoveSpace strips the spaces from the x value and rebuilds the node text.
                tv.Nodes[0].RemoveSpace("x");
                Assert.Equal(new[] { "<x>ab</x>" }, Texts(tv.Nodes));

                TreeNode root = tv.Nodes[0];
                root.Nodes.Add(Node("x", "x", "c d"));
                root.Nodes.Add(Node("x", "x", "e f"));
                root.RemoveSpace("x");
                // Reading through tv.Nodes[0] checks that both recreated children are still
                // attached to the tree and that neither sibling was skipped.
                Assert.Equal(new[] { "<x>cd</x>", "<x>ef</x>" }, Texts(tv.Nodes[0].Nodes));

                root = tv.Nodes[0];
                root.Nodes.Clear();
                root.Nodes.Add(Node("p", "p", " 1"));
                root.Nodes.Add(Node("q", "q", " 2"));
                root.Nodes.Add(Node("r", "r", "3"));
                // Normalize trims the leading spaces, and the expected order puts r, the node that
                // had none, first.
                root.Normalize();
                Assert.Equal(new[] { "<r>3</r>", "<p>1</p>", "<q>2</q>" }, Texts(root.Nodes));

                root.Nodes.Clear();
                root.Nodes.Add("c");
                root.Nodes.Add("b");
                root.Nodes.Add("a");
                // With false the texts end up in ascending order.
                root.SortNodeByText(false);
                Assert.Equal(new[] { "a", "b", "c" }, Texts(root.Nodes));
            }
        }

        [Fact]
        public void TreeNodeTextIsReadAndRewrittenOnlyWhereItShould()
        {
            TreeNode selfClosing = new TreeNode("<a x=\"1\" />");
            // The read runs on a task with a 10 second limit, so a hang on the self-closing tag
            // fails the test instead of blocking it.
            var read = System.Threading.Tasks.Task.Run(() => selfClosing.GetNodeAttributes());
            Assert.True(read.Wait(10000), "GetNodeAttributes does not return");
            Assert.Equal("1", read.Result["x"]);

            // The attribute value is already escaped and must not be escaped a second time.
            Assert.Equal("<a x=\"&lt;1\">v</a>", Node("a", "a", "v", "x", "&lt;1").FormatNodeTextToXMLSpecialCharacters());

            TreeNode parent = new TreeNode();
            parent.Nodes.Add(Node("a", "a", "v", "x", "1", "y", "2"));
            // Only the listed names survive, so attribute y is dropped while x and the content
            // stay.
            parent.Nodes[0].NormalizeAttributes(new List<string> { "a", "x" });
            Assert.Equal("<a x=\"1\">v</a>", parent.Nodes[0].Text);

            TreeNode renamed = Node("a", "a", "a", "x", "a");
            // Only the element name changes. The attribute value and the content, both equal to
            // the old name a, stay as they are.
            renamed.UpdateByName("item");
            Assert.Equal("<item x=\"a\">a</item>", renamed.Text);
        }
    }
}
