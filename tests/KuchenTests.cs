/*
 * Drives the cake tab of FormMain and the KuchenWerte dialog, checking the detail fields, the
 * grid, the messages and the records DBAssistent returns. ZweiKuchen gives Apfel (ID 1, 10 at
 * 2.50) and Kirsch (ID 2, 8 at 3.00), both of kind 1, shown as Torte. Dialog steps are queued with
 * Hilfe.BeiDialog before the click that opens the dialog. Expected dates and numbers in the detail
 * fields go through Convert.ToString, so they follow the current culture, while the grid writes
 * its price with a dot.
 */
using System;
using System.Windows.Forms;
using KuchenBasar;
using Xunit;

public class KuchenTests
{
    private static void ZweiKuchen(DBAssistent db)
    {
        db.insertKuchen(Hilfe.Kuchen("Apfel", 10, 2.5));
        db.insertKuchen(Hilfe.Kuchen("Kirsch", 8, 3));
    }

    [Fact]
    public void Auswahl_ZeigtDenKuchenMitSorteUndAbgegebenerMenge()
    {
        using (Basar basar = new Basar(db =>
        {
            ZweiKuchen(db);
            db.insertGaeste(Hilfe.Gast("Anna", 1));
            // Anna orders 2 and then 3 pieces of Kirsch, priced 2 x 3.00 and 3 x 3.00.
            db.insertBestellung(Hilfe.Bestellung(1, 2, 2, 6));
            db.insertBestellung(Hilfe.Bestellung(1, 2, 3, 9));
        }))
        {
            basar.Reiter("Kuchen");
            basar.Waehle("Kuchen", 1);

            Assert.Equal("Anbieter Kirsch", basar.Feld<TextBox>("textBoxKuchenAnbieter").Text);
            // Kind 1 shows by name, Torte, not as its number.
            Assert.Equal("Torte", basar.Feld<TextBox>("textBoxKuchenSorte").Text);
            Assert.Equal("Kirsch", basar.Feld<TextBox>("textBoxKuchenKurzName").Text);
            Assert.Equal("Beschreibung Kirsch", basar.Feld<TextBox>("textBoxKuchenBeschreibung").Text);
            Assert.Equal(Convert.ToString(new DateTime(2026, 12, 1, 10, 0, 0)), basar.Feld<TextBox>("textBoxKuchenAbgabedatum").Text);
            // 8 baked, 2 and 3 ordered.
            Assert.Equal("3", basar.Feld<TextBox>("textBoxKuchenAnzahl").Text);
            Assert.Equal(Convert.ToString(3.0), basar.Feld<TextBox>("textBoxKuchenPreis").Text);
            // Bestellt adds up pieces over the orders, 2 + 3 = 5, unlike the guest tab's count of
            // orders.
            Assert.Equal("5", basar.Feld<TextBox>("textBoxKuchenBestellt").Text);
            Assert.Equal(Convert.ToString(false), basar.Feld<TextBox>("textBoxKuchenDiabetikergeeignet").Text);
            Assert.True(basar.Feld<Button>("buttonKuchenLoeschen").Enabled);
        }
    }

    [Fact]
    public void Auswahl_EinesInzwischenGeloeschtenKuchensLaesstDieFelderStehen()
    {
        using (Basar basar = new Basar(ZweiKuchen))
        {
            basar.Reiter("Kuchen");
            // Kirsch is deleted straight in the database, so the grid still has its row 1 to
            // choose.
            basar.Db.deleteKuchen(2);
            basar.Waehle("Kuchen", 1);

            Assert.Null(basar.Db.getKuchen(2));
            // The failed lookup leaves Apfel's fields in place, and the one-row table shows the
            // next query still runs.
            Assert.Equal("Apfel", basar.Feld<TextBox>("textBoxKuchenKurzName").Text);
            Assert.Single(basar.Db.getKuchenTabelle().Rows);
        }
    }

    [Fact]
    public void Sorten_WerdenNachEinemLesefehlerNeuGelesen()
    {
        using (Basar basar = new Basar())
        {
            // A kind without a name, which a table without NOT NULL can hold.
            basar.Sql("DROP TABLE Sorten; CREATE TABLE Sorten (ID INTEGER PRIMARY KEY, backwarensorte TEXT); " +
                      "INSERT INTO Sorten VALUES (0, '-'), (1, 'Torte'), (2, NULL);");
            // The NULL name fails the cast to string in GetString, so reading the list throws
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => basar.Db.getSortenList());
            // If the failed read kept its reader open, the next query on that command would be
            // refused; an empty cake table shows it ran.
            Assert.Empty(basar.Db.getKuchenTabelle().Rows);

            basar.Sql("UPDATE Sorten SET backwarensorte = 'Gebäck' WHERE ID = 2;");
            // Once the name is filled, the list is read afresh and holds all three kinds, so
            // nothing of the failed read is kept.
            Assert.Equal(new[] { "-", "Torte", "Gebäck" }, basar.Db.getSortenList());
        }
    }

    [Fact]
    public void Neu_LegtDenKuchenAnUndZeigtIhn()
    {
        using (Basar basar = new Basar())
        {
            basar.Reiter("Kuchen");
            DateTime abgabe = new DateTime(2026, 12, 24, 14, 30, 0);
            Hilfe.BeiDialog<KuchenWerte>(dialog =>
            {
                Hilfe.Schreibe(dialog, "textBoxAnbieter", "Koch");
                Hilfe.Schreibe(dialog, "textBoxKurzName", "Mohn");
                Hilfe.Schreibe(dialog, "textBoxBeschreibung", "ohne Zucker");
                Hilfe.Feld<ComboBox>(dialog, "comboBoxSorte").SelectedIndex = 2;
                Hilfe.Feld<DateTimePicker>(dialog, "dateTimePickerAbgabedatum").Value = abgabe;
                Hilfe.Feld<NumericUpDown>(dialog, "numericUpDownAnzahl").Value = 12;
                Hilfe.Feld<NumericUpDown>(dialog, "numericUpDownPreis").Value = 1.8m;
                Hilfe.Feld<CheckBox>(dialog, "checkBoxDiabetikergeeignet").Checked = true;
                Hilfe.Klick(dialog, "buttonSpeichern");
            });
            basar.Klick("buttonKuchenNeu");

            Assert.Equal(new[] { "Mohn" }, basar.Spalte("Kuchen", "Kurzname"));
            // The grid writes the price with two decimals, a dot and the euro sign: 1.8 becomes
            // "1.80 €".
            Assert.Equal(new[] { "1.80 €" }, basar.Spalte("Kuchen", "Preis"));
            Kuchen kuchen = basar.Db.getKuchen(1);
            Assert.Equal(new[] { "Koch", "Mohn", "ohne Zucker" }, new[] { kuchen.Anbieter, kuchen.Kurzkuchen, kuchen.Beschreibung });
            Assert.Equal(2, kuchen.Sorte);
            Assert.Equal(abgabe, kuchen.Abgabedatum);
            Assert.Equal(12, kuchen.Anzahl);
            Assert.Equal(1.8, kuchen.Preis);
            Assert.True(kuchen.Diabetikergeeignet);
        }
    }

    [Fact]
    public void Neu_VerlangtAnbieterKurznameSorteAnzahlUndPreis()
    {
        using (Basar basar = new Basar())
        {
            basar.Reiter("Kuchen");
            Hilfe.BeiDialog<KuchenWerte>(dialog =>
            {
                // Each save below is rejected with one message, checked in the order provider,
                // short name, kind, count, price; the description is never filled, so it is not
                // required.
                Hilfe.Klick(dialog, "buttonSpeichern");
                Hilfe.Schreibe(dialog, "textBoxAnbieter", "Koch");
                Hilfe.Schreibe(dialog, "textBoxKurzName", "");
                Hilfe.Klick(dialog, "buttonSpeichern");
                Hilfe.Schreibe(dialog, "textBoxKurzName", "Mohn");
                Hilfe.Klick(dialog, "buttonSpeichern");
                Hilfe.Feld<ComboBox>(dialog, "comboBoxSorte").SelectedIndex = 1;
                // Return keeps the text but leaves no selected index, so the kind is rejected a
                // second time.
                Hilfe.Eingabetaste(Hilfe.Feld<ComboBox>(dialog, "comboBoxSorte"));
                Hilfe.Klick(dialog, "buttonSpeichern");
                Hilfe.Feld<ComboBox>(dialog, "comboBoxSorte").SelectedIndex = 1;
                Hilfe.Klick(dialog, "buttonSpeichern");
                Hilfe.Feld<NumericUpDown>(dialog, "numericUpDownAnzahl").Value = 5;
                // A price of 0.05 still draws the price message, and the dialog stays open.
                Hilfe.Feld<NumericUpDown>(dialog, "numericUpDownPreis").Value = 0.05m;
                Hilfe.Klick(dialog, "buttonSpeichern");
                Assert.True(dialog.Visible);
                Hilfe.Klick(dialog, "buttonAbbruch");
            });
            basar.Klick("buttonKuchenNeu");

            Assert.Equal(new[] { "Anbieter muß gefüllt werden", "Kurzname muß gefüllt werden", "keine gültige Kuchensorte",
                                 "keine gültige Kuchensorte", "Anzahl darf nicht 0 sein", "Preis darf nicht 0.00 sein" }, basar.Meldungen);
            Assert.Equal(0, basar.Grid("Kuchen").RowCount);
        }
    }

    [Fact]
    public void Aendern_ZeigtDenKuchenUndSpeichertDieAenderung()
    {
        using (Basar basar = new Basar(ZweiKuchen))
        {
            basar.Reiter("Kuchen");
            basar.Waehle("Kuchen", 1);
            Hilfe.BeiDialog<KuchenWerte>(dialog =>
            {
                Assert.Equal("Anbieter Kirsch", Hilfe.Feld<TextBox>(dialog, "textBoxAnbieter").Text);
                // The dialog opens filled from Kirsch, with its count of 8.
                Assert.Equal(8, Hilfe.Feld<NumericUpDown>(dialog, "numericUpDownAnzahl").Value);
                Hilfe.Schreibe(dialog, "textBoxKurzName", "Sauerkirsch");
                Hilfe.Feld<NumericUpDown>(dialog, "numericUpDownPreis").Value = 3.2m;
                Hilfe.Klick(dialog, "buttonSpeichern");
            });
            basar.Klick("buttonKuchenAendern");

            Assert.Equal(new[] { "Apfel", "Sauerkirsch" }, basar.Spalte("Kuchen", "Kurzname"));
            Kuchen kuchen = basar.Db.getKuchen(2);
            Assert.Equal("Sauerkirsch", kuchen.Kurzkuchen);
            Assert.Equal(3.2, kuchen.Preis);
            // Count and handing-in time, not touched in the dialog, keep their values.
            Assert.Equal(8, kuchen.Anzahl);
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0), kuchen.Abgabedatum);
        }
    }

    [Fact]
    public void Loeschen_EntferntDenGewaehltenKuchen()
    {
        using (Basar basar = new Basar(ZweiKuchen))
        {
            basar.Reiter("Kuchen");
            basar.Waehle("Kuchen", 1);
            basar.Klick("buttonKuchenLoeschen");

            Assert.Equal(new[] { "Apfel" }, basar.Spalte("Kuchen", "Kurzname"));
            // The choice list has "-" first, then "Kurzname, Anbieter" for each remaining cake.
            Assert.Equal(new[] { "-", "Apfel, Anbieter Apfel" }, basar.Db.getKuchenList());
        }
    }

    [Fact]
    public void Filtern_ZeigtNurPassendeKuchen()
    {
        using (Basar basar = new Basar(ZweiKuchen))
        {
            basar.Feld<CheckBox>("checkBoxKuchenFiltern").Checked = true;
            // The price is searched as written in the grid, with a dot.
            basar.Feld<TextBox>("textBoxKuchenFiltern").Text = "3.00";
            Assert.Equal(new[] { "Kirsch" }, basar.Spalte("Kuchen", "Kurzname"));

            // Unchecking the box shows every cake again while the text stays.
            basar.Feld<CheckBox>("checkBoxKuchenFiltern").Checked = false;
            Assert.Equal(new[] { "Apfel", "Kirsch" }, basar.Spalte("Kuchen", "Kurzname"));
        }
    }
}
