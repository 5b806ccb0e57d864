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
    }
}
