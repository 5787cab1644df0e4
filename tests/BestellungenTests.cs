/*
 * Drives the order tab of FormMain through its controls as a user would, and checks what the form
 * shows and what DBAssistent then holds. Each test builds a fresh Basar on the Basis data, then
 * picks or creates an order. It sets the combo boxes and number fields, clicks a button, and reads
 * back the grid, fields, collected messages and stock.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using KuchenBasar;
using Xunit;

public class BestellungenTests
{
    /// <summary>
    /// Guests Anna (1) and Bert (2), cakes Apfel (1, 10 at 2.50) and Kirsch (2, 8 at 3.00), and
    /// Bert's order of 3 Apfel, stored at 7.00, which leaves 7 Apfel.
    /// </summary>
    private static void Basis(DBAssistent db)
    {
        db.insertGaeste(Hilfe.Gast("Anna", 1));
        db.insertGaeste(Hilfe.Gast("Bert", 2));
        db.insertKuchen(Hilfe.Kuchen("Apfel", 10, 2.5));
        db.insertKuchen(Hilfe.Kuchen("Kirsch", 8, 3));
        // The stored total of 7 differs from 3 x 2.50 = 7.50, so a test can tell the stored price
        // from one worked out again.
        db.insertBestellung(Hilfe.Bestellung(2, 1, 3, 7));
    }

    /// <summary>
    /// These fetch the order tab's controls by field name through reflection, so the names must
    /// match the form's fields exactly.
    /// </summary>
    private static ComboBox Gast(Basar basar)
    {
        return basar.Feld<ComboBox>("comboBoxBestellungenGaesteID");
    }

    private static ComboBox Kuchen(Basar basar)
    {
        return basar.Feld<ComboBox>("comboBoxBestellungenKuchenID");
    }

    private static NumericUpDown Menge(Basar basar)
    {
        return basar.Feld<NumericUpDown>("numericUpDownBestellungenMenge");
    }

    private static NumericUpDown Preis(Basar basar)
    {
        return basar.Feld<NumericUpDown>("numericUpDownBestellungenPreis");
    }

    [Fact]
    public void Auswahl_LaedtDieBestellungInDieFelder()
    {
        using (Basar basar = new Basar(Basis))
        {
            // Row 0 is Bert's order, the only one; his Einrichtung 2 shows as Kindergarten, and
            // the cake shows as short name then provider.
            basar.Waehle("Bestellungen", 0);

            Assert.Equal("Bert, Kindergarten", Gast(basar).Text);
            Assert.Equal("Apfel, Anbieter Apfel", Kuchen(basar).Text);
            Assert.Equal(new DateTime(2026, 12, 5, 9, 30, 0), basar.Feld<DateTimePicker>("dateTimePickerBestellungenDatum").Value);
            Assert.Equal(3, Menge(basar).Value);
            // The 7 left plus the 3 of this order.
            Assert.Equal(10, Menge(basar).Maximum);
            // The stored total, not 3 x 2.50.
            Assert.Equal(7, Preis(basar).Value);
            Assert.True(basar.Feld<CheckBox>("checkBoxBestellungenBezahlt").Checked);
            Assert.False(basar.Feld<CheckBox>("checkBoxBestellungenGeliefert").Checked);
            Assert.True(basar.Feld<Button>("buttonBestellungenSpeichern").Enabled);
        }
    }

    [Fact]
    public void Lesen_EinerFehlendenBestellungSperrtKeineWeitereAbfrage()
    {
        using (Basar basar = new Basar(Basis))
        {
            // Order 9 does not exist. The OleDbCommand wrapper refuses to run while a reader it
            // handed out is still open, so the one-row result below shows that the failed read
            // closed its reader.
            Assert.ThrowsAny<Exception>(() => basar.Db.getBestellung(9));
            Assert.Single(basar.Db.getBestellungenTabelle().Rows);
        }
    }

    [Fact]
    public void Neu_LegtEineLeereBestellungAnUndWaehltSie()
    {
        using (Basar basar = new Basar(Basis))
        {
            // Neu adds an empty order with the next ID, 2, and selects it; both combo boxes stand
            // on the "-" entry at index 0.
            basar.Klick("buttonBestellungenNeu");

            Assert.Equal(new[] { "Bert", "-" }, basar.Spalte("Bestellungen", "Gast"));
            Assert.Equal(1, basar.Grid("Bestellungen").SelectedRows[0].Index);
            Assert.Equal(2, basar.Form.AktBestellungenID);
            Assert.Equal(0, Gast(basar).SelectedIndex);
            Assert.Equal(0, Kuchen(basar).SelectedIndex);
            Assert.Equal(0, Menge(basar).Value);
        }
    }

    [Fact]
    public void Speichern_SchreibtDieBestellungUndVerschiebtDenVorrat()
    {
        using (Basar basar = new Basar(Basis))
        {
            basar.Waehle("Bestellungen", 0);
            // Index 1 of the guest list is Anna (ID 1), since index 0 is "-"; index 2 of the cake
            // list is Kirsch (ID 2).
            Gast(basar).SelectedIndex = 1;
            Kuchen(basar).SelectedIndex = 2;
            Menge(basar).Value = 2;
            basar.Feld<CheckBox>("checkBoxBestellungenGeliefert").Checked = true;
            basar.Klick("buttonBestellungenSpeichern");

            Bestellung bestellung = basar.Db.getBestellung(1);
            Assert.Equal(new[] { 1, 2, 2 }, new[] { bestellung.GaesteId, bestellung.KuchenId, bestellung.Menge });
            // 2 pieces of Kirsch at 3.00 give 6, worked out from the new cake rather than kept
            // from the old total.
            Assert.Equal(6, bestellung.Gesamtpreis);
            Assert.True(bestellung.Geliefert);
            Assert.Equal(new DateTime(2026, 12, 5, 9, 30, 0), bestellung.Bestelldatum);
            // The 3 Apfel go back, the 2 Kirsch are taken.
            Assert.Equal(10, basar.Db.getVorratKuchen(1));
            Assert.Equal(6, basar.Db.getVorratKuchen(2));
            Assert.Equal(new[] { "Anna" }, basar.Spalte("Bestellungen", "Gast"));
        }
    }

    [Fact]
    public void Speichern_VerlangtGastKuchenMengeUndPreis()
    {
        using (Basar basar = new Basar(Basis))
        {
            // Each rejected save below adds exactly one message, checked in the order guest, cake,
            // quantity, price, and the next step clears only that check.
            basar.Klick("buttonBestellungenNeu");
            basar.Klick("buttonBestellungenSpeichern");
            Gast(basar).SelectedIndex = 1;
            // Return leaves the text but no selected index, and the save still rejects the guest,
            // so a matching text alone is not enough.
            Hilfe.Eingabetaste(Gast(basar));
            basar.Klick("buttonBestellungenSpeichern");
            Gast(basar).SelectedIndex = 1;
            basar.Klick("buttonBestellungenSpeichern");
            Kuchen(basar).SelectedIndex = 2;
            Hilfe.Eingabetaste(Kuchen(basar));
            basar.Klick("buttonBestellungenSpeichern");
            Kuchen(basar).SelectedIndex = 2;
            basar.Klick("buttonBestellungenSpeichern");
            // Setting the quantity recomputes the price, so the price is zeroed after it.
            Menge(basar).Value = 1;
            Preis(basar).Value = 0;
            basar.Klick("buttonBestellungenSpeichern");

            Assert.Equal(new[] { "kein gültiger Gast", "kein gültiger Gast", "kein gültiger Kuchen", "kein gültiger Kuchen", "Menge darf nicht 0 sein",
                                 "Preis darf nicht 0.00 sein" }, basar.Meldungen);
            // Nothing was written: order 2 keeps cake ID 0 and Kirsch keeps all 8 pieces.
            Assert.Equal(0, basar.Db.getBestellung(2).KuchenId);
            Assert.Equal(8, basar.Db.getVorratKuchen(2));
        }
    }

    [Fact]
    public void Preis_FolgtKuchenUndMenge()
    {
        using (Basar basar = new Basar(Basis))
        {
            basar.Waehle("Bestellungen", 0);
            // A change of cake keeps the quantity up to that cake's stock.
            Kuchen(basar).SelectedIndex = 2;
            Assert.Equal(8, Menge(basar).Maximum);
            // The quantity 3 is kept, so the price becomes 3 x 3.00 = 9.
            Assert.Equal(9, Preis(basar).Value);
            // Changing the quantity alone recomputes the price: 5 x 3.00 = 15.
            Menge(basar).Value = 5;
            Assert.Equal(15, Preis(basar).Value);
        }
    }

    [Fact]
    public void Loeschen_EntferntDieGewaehlteBestellung()
    {
        using (Basar basar = new Basar(db =>
        {
            Basis(db);
            // Anna's order of 1 Kirsch at 3.00 takes Kirsch down to 7, which the delete must undo.
            db.insertBestellung(Hilfe.Bestellung(1, 2, 1, 3));
        }))
        {
            basar.Waehle("Bestellungen", 1);
            basar.Klick("buttonBestellungenLoeschen");

            Assert.Equal(new[] { "Bert" }, basar.Spalte("Bestellungen", "Gast"));
            // Anna has no order left, so her total reads 0.
            Assert.Equal(0, basar.Db.getGaesteBestellungenGesamt(1));
            // The deleted piece of Kirsch is back in stock.
            Assert.Equal(8, basar.Db.getVorratKuchen(2));
        }
    }

    [Fact]
    public void Filtern_ZeigtNurPassendeBestellungen()
    {
        using (Basar basar = new Basar(db =>
        {
            Basis(db);
            db.insertBestellung(Hilfe.Bestellung(1, 2, 1, 3));
        }))
        {
            // The grid follows the text as it changes; no button is clicked between setting the
            // filter and the check.
            basar.Feld<CheckBox>("checkBoxBestellungenFiltern").Checked = true;
            // Bert's Einrichtung and Kirsch's Anbieter.
            basar.Feld<TextBox>("textBoxBestellungenFiltern").Text = "Kindergarten";
            Assert.Equal(new[] { "Bert" }, basar.Spalte("Bestellungen", "Gast"));
            basar.Feld<TextBox>("textBoxBestellungenFiltern").Text = "Anbieter Kirsch";
            Assert.Equal(new[] { "Anna" }, basar.Spalte("Bestellungen", "Gast"));
        }
    }

    [Fact]
    public void Auswahlfelder_FolgenGaestenUndKuchenBeimWechselZuDenBestellungen()
    {
        using (Basar basar = new Basar(Basis))
        {
            // Anna is deleted through the form, while Carl and Mohn go straight into the database,
            // so only the later switch to the order tab can bring them into the combo boxes.
            basar.Reiter("Gaeste");
            basar.Waehle("Gaeste", 0);
            basar.Klick("buttonGaesteLoeschen");
            basar.Db.insertGaeste(Hilfe.Gast("Carl", 3));
            basar.Reiter("Kuchen");
            basar.Db.insertKuchen(Hilfe.Kuchen("Mohn", 4, 2));
            basar.Reiter("Bestellungen");

            // Anna is gone, and Carl (Einrichtung 3, Verein) and Mohn are in, with each list still
            // headed by "-".
            Assert.Equal(new[] { "-", "Bert, Kindergarten", "Carl, Verein" }, Gast(basar).Items.Cast<string>());
            Assert.Equal(new[] { "-", "Apfel, Anbieter Apfel", "Kirsch, Anbieter Kirsch", "Mohn, Anbieter Mohn" }, Kuchen(basar).Items.Cast<string>());
            // Bert is ID 2 but now at index 1.
            Assert.Equal(1, Gast(basar).SelectedIndex);
            Gast(basar).SelectedIndex = 2;
            // Index 2 is Carl, and the save stores his ID 3, so indices are mapped back to IDs
            // rather than stored as they are.
            basar.Klick("buttonBestellungenSpeichern");
            Assert.Equal(3, basar.Db.getBestellung(1).GaesteId);
        }
    }
}
