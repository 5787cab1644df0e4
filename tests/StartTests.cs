/*
 * xUnit tests that drive the Kuchen Basar Windows Forms program through a Basar wrapper, which is
 * disposed at the end of each test. An optional callback fills the database before the form is
 * checked. The tests find controls by their designer names, click menu items, and inspect grids,
 * dialogs and recorded messages. They also check that database calls throw once the program or the
 * database has been closed.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using KuchenBasar;
using Xunit;

public class StartTests
{
    [Fact]
    public void Start_OeffnetDieDreiReiterAufEinerLeerenDatenbank()
    {
        using (Basar basar = new Basar())
        {
            Assert.Equal("Kuchen Basar", basar.Form.Text);
            TabControl reiter = basar.Feld<TabControl>("tabControl1");
            // The tab captions must match in exactly this order.
            Assert.Equal(new[] { "Bestellungen", "Kuchen", "Gäste" }, reiter.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(0, basar.Grid("Gaeste").RowCount);
            Assert.Equal(0, basar.Grid("Kuchen").RowCount);
            Assert.Equal(0, basar.Grid("Bestellungen").RowCount);
            // Only the "nothing chosen" entries, and the order's buttons stay shut.
            Assert.Single(basar.Feld<ComboBox>("comboBoxBestellungenGaesteID").Items);
            Assert.False(basar.Feld<Button>("buttonBestellungenSpeichern").Enabled);
        }
    }

    [Fact]
    public void Liste_ZeigtJedeBestellungMitAllenAngaben()
    {
        using (Basar basar = new Basar(db =>
        {
            db.insertGaeste(Hilfe.Gast("Anna", 1));
            db.insertKuchen(Hilfe.Kuchen("Apfel", 10, 2.5));
            db.insertBestellung(Hilfe.Bestellung(1, 1, 3, 7.5));
        }))
        {
            DataTable liste = null;
            // The handler is registered before the click that opens the dialog; it copies the
            // grid's table into liste and closes the dialog.
            Hilfe.BeiDialog<KuchenBasarListe>(dialog =>
            {
                Assert.Equal("Kuchen Basar Liste", dialog.Text);
                liste = (DataTable)Hilfe.Feld<DataGridView>(dialog, "dataGridView1").DataSource;
                dialog.Close();
            });
            basar.Feld<ToolStripMenuItem>("listeToolStripMenuItem").PerformClick();

            Assert.Equal(new[] { "Bestelldatum", "Gast", "Einrichtung", "Kuchen", "Anbieter", "Beschreibung", "Kategorie", "Menge", "Preis", "Bezahlt", "Geliefert" },
                liste.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Menge stays the number 3, while Preis comes back as the formatted text "7.50 €"
            // rather than the 7.5 stored for the order.
            Assert.Equal(new object[] { new System.DateTime(2026, 12, 5, 9, 30, 0), "Anna", "Schule", "Apfel", "Anbieter Apfel", "Beschreibung Apfel", "Torte", 3, "7.50 €", true, false },
                liste.Rows.Cast<DataRow>().Single().ItemArray);
        }
    }

    [Fact]
    public void Beenden_SchliesstProgrammUndDatenbank()
    {
        using (Basar basar = new Basar())
        {
            // The timer ticks only once Application.Run starts the loop, and it is disposed in its
            // first tick so the click happens once.
            Timer timer = new Timer();
            timer.Tick += delegate
            {
                timer.Dispose();
                basar.Feld<ToolStripMenuItem>("beendenToolStripMenuItem").PerformClick();
            };
            timer.Start();
            // The program's own message loop, which Beenden ends.
            Application.Run(basar.Form);

            Assert.True(basar.Form.IsDisposed);
            // Any exception type passes; the test only needs the database call to fail after
            // Beenden.
            Assert.ThrowsAny<System.Exception>(() => basar.Db.getGaesteTabelle());
        }
    }

    [Fact]
    public void Dispose_SchliesstDieDatenbank()
    {
        using (Basar basar = new Basar())
        {
            // This second DBAssistent is separate from the Basar's own, so disposing it checks
            // Dispose alone.
            DBAssistent db = new DBAssistent();
            using (db)
            {
                Assert.Empty(db.getGaesteTabelle().Rows);
            }

            Assert.ThrowsAny<System.Exception>(() => db.getGaesteTabelle());
        }
    }

    [Fact]
    public void Info_ZeigtDieMeldungDesProgramms()
    {
        using (Basar basar = new Basar())
        {
            basar.Feld<ToolStripMenuItem>("infoToolStripMenuItem").PerformClick();

            // Assert.Single returns the only recorded message, so exactly one message must have
            // been shown.
            Assert.StartsWith("Kuchen Basar", Assert.Single(basar.Meldungen));
        }
    }
}
