/*
 * Drives the guest tab of FormMain and the GaesteWerte dialog, checking the detail fields, the
 * grid, the messages and what DBAssistent stores. Dialog steps are queued with Hilfe.BeiDialog
 * before the click that opens the dialog, and run once it is visible. ZweiGaeste gives Anna (ID 1,
 * Einrichtung 1) and Bert (ID 2, Einrichtung 2, shown as Kindergarten).
 */
using System.Windows.Forms;
using KuchenBasar;
using Xunit;

public class GaesteTests
{
    private static void ZweiGaeste(DBAssistent db)
    {
        db.insertGaeste(Hilfe.Gast("Anna", 1));
        db.insertGaeste(Hilfe.Gast("Bert", 2));
    }

    [Fact]
    public void Auswahl_ZeigtDenGastMitEinrichtungUndBestellungen()
    {
        using (Basar basar = new Basar(db =>
        {
            ZweiGaeste(db);
            db.insertKuchen(Hilfe.Kuchen("Apfel", 10, 2.5));
            // Bert's two orders hold 1 and 4 pieces: 5 pieces, but 2 orders.
            db.insertBestellung(Hilfe.Bestellung(2, 1, 1, 2.5));
            db.insertBestellung(Hilfe.Bestellung(2, 1, 4, 10));
        }))
        {
            basar.Reiter("Gaeste");
            // Row 1 is Bert; his Einrichtung 2 appears by its name, Kindergarten.
            basar.Waehle("Gaeste", 1);

            Assert.Equal("Name Bert", basar.Feld<TextBox>("textBoxGaesteName").Text);
            Assert.Equal("Vorname Bert", basar.Feld<TextBox>("textBoxGaesteVorname").Text);
            Assert.Equal("Bert", basar.Feld<TextBox>("textBoxGaesteKurzName").Text);
            Assert.Equal("Kindergarten", basar.Feld<TextBox>("textBoxGaesteEinrichtung").Text);
            Assert.Equal("0123", basar.Feld<TextBox>("textBoxGaesteTelefon").Text);
            // The number of orders, not the pieces ordered.
            Assert.Equal("2", basar.Feld<TextBox>("textBoxGaesteBestellungen").Text);
            Assert.True(basar.Feld<Button>("buttonGaesteAendern").Enabled);
        }
    }

    [Fact]
    public void Auswahl_EinesInzwischenGeloeschtenGastesLaesstDieFelderStehen()
    {
        using (Basar basar = new Basar(ZweiGaeste))
        {
            basar.Reiter("Gaeste");
            // Bert is deleted behind the form's back, so the grid still lists him and row 1 can be
            // chosen.
            basar.Db.deleteGaeste(2);
            basar.Waehle("Gaeste", 1);

            Assert.Null(basar.Db.getGaeste(2));
            // The failed lookup leaves Anna's values, from the row first shown, in place.
            Assert.Equal("Anna", basar.Feld<TextBox>("textBoxGaesteKurzName").Text);
            // The reader of the missing guest is closed, so the shared command runs again.
            Assert.Single(basar.Db.getGaesteTabelle().Rows);
        }
    }

    [Fact]
    public void Neu_LegtDenGastAnUndZeigtIhn()
    {
        using (Basar basar = new Basar())
        {
            basar.Reiter("Gaeste");
            // BeiDialog is armed before the click, because its timer finds the dialog only once
            // the click has opened it.
            Hilfe.BeiDialog<GaesteWerte>(dialog =>
            {
                Hilfe.Schreibe(dialog, "textBoxName", "Meier");
                Hilfe.Schreibe(dialog, "textBoxVorname", "Eva");
                Hilfe.Schreibe(dialog, "textBoxKurzname", "EvaM");
                Hilfe.Schreibe(dialog, "textBoxTelefon", "555");
                // Index 3 shows as Verein in the grid and is stored as Einrichtung 3, so the index
                // is the stored value.
                Hilfe.Feld<ComboBox>(dialog, "comboBoxEinrichtung").SelectedIndex = 3;
                Hilfe.Klick(dialog, "buttonSpeichern");
            });
            basar.Klick("buttonGaesteNeu");

            Assert.Equal(new[] { "EvaM" }, basar.Spalte("Gaeste", "Kurzname"));
            Assert.Equal(new[] { "Verein" }, basar.Spalte("Gaeste", "Einrichtung"));
            // The database started empty, so the new guest gets ID 1.
            Gast gast = basar.Db.getGaeste(1);
            Assert.Equal(new[] { "Meier", "Eva", "EvaM", "555" }, new[] { gast.Gastname, gast.Vorname, gast.Kurzname, gast.Telefon });
            Assert.Equal(3, gast.Einrichtung);
        }
    }

    [Fact]
    public void Neu_VerlangtNameKurznameUndEinrichtung()
    {
        using (Basar basar = new Basar())
        {
            basar.Reiter("Gaeste");
            Hilfe.BeiDialog<GaesteWerte>(dialog =>
            {
                // Each save below is rejected with one message, checked in the order name, short
                // name, Einrichtung; first name and phone are never filled, so they are not
                // required.
                Hilfe.Klick(dialog, "buttonSpeichern");
                Hilfe.Schreibe(dialog, "textBoxName", "Meier");
                Hilfe.Schreibe(dialog, "textBoxKurzname", "");
                Hilfe.Klick(dialog, "buttonSpeichern");
                Hilfe.Schreibe(dialog, "textBoxKurzname", "EvaM");
                Hilfe.Klick(dialog, "buttonSpeichern");
                Hilfe.Feld<ComboBox>(dialog, "comboBoxEinrichtung").SelectedIndex = 2;
                // Return leaves the combo box without a selected index, so index 2 is rejected
                // just as the untouched box was.
                Hilfe.Eingabetaste(Hilfe.Feld<ComboBox>(dialog, "comboBoxEinrichtung"));
                Hilfe.Klick(dialog, "buttonSpeichern");
                // The dialog stays open after a rejected save; Abbruch then closes it without
                // adding a guest.
                Assert.True(dialog.Visible);
                Hilfe.Klick(dialog, "buttonAbbruch");
            });
            basar.Klick("buttonGaesteNeu");

            Assert.Equal(new[] { "Name muß gefüllt werden", "Kurzname muß gefüllt werden", "keine gültige Einrichtung", "keine gültige Einrichtung" }, basar.Meldungen);
            Assert.Equal(0, basar.Grid("Gaeste").RowCount);
        }
    }

    [Fact]
    public void Aendern_ZeigtDenGastUndSpeichertDieAenderung()
    {
        using (Basar basar = new Basar(ZweiGaeste))
        {
            basar.Reiter("Gaeste");
            basar.Waehle("Gaeste", 1);
            Hilfe.BeiDialog<GaesteWerte>(dialog =>
            {
                Assert.Equal("Name Bert", Hilfe.Feld<TextBox>(dialog, "textBoxName").Text);
                // The dialog opens filled from Bert, with Einrichtung 2 at index 2.
                Assert.Equal(2, Hilfe.Feld<ComboBox>(dialog, "comboBoxEinrichtung").SelectedIndex);
                Hilfe.Schreibe(dialog, "textBoxKurzname", "Berti");
                Hilfe.Feld<ComboBox>(dialog, "comboBoxEinrichtung").SelectedIndex = 1;
                Hilfe.Klick(dialog, "buttonSpeichern");
            });
            basar.Klick("buttonGaesteAendern");

            Assert.Equal(new[] { "Anna", "Berti" }, basar.Spalte("Gaeste", "Kurzname"));
            Gast gast = basar.Db.getGaeste(2);
            Assert.Equal("Berti", gast.Kurzname);
            Assert.Equal(1, gast.Einrichtung);
            // Fields not touched in the dialog keep their values.
            Assert.Equal("Name Bert", gast.Gastname);
        }
    }

    [Fact]
    public void Loeschen_EntferntDenGewaehltenGast()
    {
        using (Basar basar = new Basar(ZweiGaeste))
        {
            basar.Reiter("Gaeste");
            basar.Waehle("Gaeste", 0);
            basar.Klick("buttonGaesteLoeschen");

            Assert.Equal(new[] { "Bert" }, basar.Spalte("Gaeste", "Kurzname"));
            // The choice list has "-" first, then "Kurzname, Einrichtung" for each remaining
            // guest.
            Assert.Equal(new[] { "-", "Bert, Kindergarten" }, basar.Db.getGaesteList());
        }
    }

    [Fact]
    public void Filtern_ZeigtNurPassendeGaesteUndLeerAlle()
    {
        using (Basar basar = new Basar(ZweiGaeste))
        {
            basar.Feld<CheckBox>("checkBoxGaesteFiltern").Checked = true;
            // Kindergarten is Bert's Einrichtung; the filter is case-sensitive.
            basar.Feld<TextBox>("textBoxGaesteFiltern").Text = "garten";
            Assert.Equal(new[] { "Bert" }, basar.Spalte("Gaeste", "Kurzname"));
            basar.Feld<TextBox>("textBoxGaesteFiltern").Text = "Garten";
            Assert.Empty(basar.Spalte("Gaeste", "Kurzname"));

            // Emptying the text turns the filter off and shows every guest again.
            basar.Feld<TextBox>("textBoxGaesteFiltern").Text = "";
            Assert.False(basar.Feld<CheckBox>("checkBoxGaesteFiltern").Checked);
            Assert.Equal(new[] { "Anna", "Bert" }, basar.Spalte("Gaeste", "Kurzname"));
        }
    }
}
