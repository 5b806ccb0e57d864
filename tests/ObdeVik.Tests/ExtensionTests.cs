namespace ObdeVik.Tests
{
    public class ExtensionTests
    {
        // FileIO needs the entry assembly that Ui's type initializer provides.
        static ExtensionTests() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Ui).TypeHandle); }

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

                DataGridView back = Grid(form, "message", "idx", "level");
                back.FromFile(file, "record");
                File.Delete(file);
                Assert.Equal(2, back.Rows.Count);
                Assert.Equal(new object[] { "Zähler <1> & 2", "4200", "warning" }, back.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal(new object[] { "", "4199", "info" }, back.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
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
                to.ImportFrom(from.Items);
                Assert.Equal(new[] { "a", "", "b" }, to.Items.Cast<ToolStripItem>().Select(i => i.Text));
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
                Dictionary<string, string> dic = panel.ViewToDictionary();
                nud.Value = 0;
                panel.DictionaryToView(dic);
                Assert.Equal(1.25m, nud.Value);
            }
        }
    }
}
