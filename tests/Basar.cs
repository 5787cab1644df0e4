using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KuchenBasar;
using Mono.Data.Sqlite;
using Xunit;

// Every test opens windows on its own thread and changes the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program as a user starts it: a fresh Kuchenbasar.mdb made from the schema in a working
/// folder of its own, and FormMain shown on it. vorbereiten fills the database before the window
/// opens. Message boxes are closed as they appear, and their texts are kept in Meldungen.
/// </summary>
internal sealed class Basar : IDisposable
{
    private readonly string alterOrdner = Environment.CurrentDirectory;
    private readonly string ordner = Path.Combine(Path.GetTempPath(), "kuchenbasar-" + Guid.NewGuid().ToString("N"));
    private readonly string datei;
    private readonly Timer meldungsTimer = new Timer();
    public readonly List<string> Meldungen = new List<string>();
    public readonly FormMain Form;

    public Basar(Action<DBAssistent> vorbereiten = null)
    {
        Directory.CreateDirectory(ordner);
        datei = Path.Combine(ordner, "Kuchenbasar.mdb");
        SqliteConnection.CreateFile(datei);
        Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kuchenbasar.sql")));
        Environment.CurrentDirectory = ordner;
        if (vorbereiten != null)
        {
            DBAssistent db = new DBAssistent();
            vorbereiten(db);
            db.closeDataBase();
        }
        meldungsTimer.Interval = 50;
        meldungsTimer.Tick += delegate
        {
            foreach (Form meldung in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Meldungen.Add(Hilfe.Feld<string>(meldung, "msgbox_text"));
                meldung.Close();
            }
        };
        meldungsTimer.Start();
        Form = new FormMain();
        Form.Show();
    }

    /// <summary>Changes the database file on a connection of its own, as another program would.</summary>
    public void Sql(string befehle)
    {
        using (SqliteConnection verbindung = new SqliteConnection("Data Source=" + datei))
        {
            verbindung.Open();
            using (SqliteCommand befehl = new SqliteCommand(befehle, verbindung))
            {
                befehl.ExecuteNonQuery();
            }
        }
    }

    public DBAssistent Db
    {
        get { return Form.dbAssistent; }
    }

    public T Feld<T>(string name)
    {
        return Hilfe.Feld<T>(Form, name);
    }

    /// <summary>Shows the tab as a click on it would; its buttons can be clicked only then.</summary>
    public void Reiter(string name)
    {
        Feld<TabControl>("tabControl1").SelectedTab = Feld<TabPage>("tabPage" + name);
    }

    public void Klick(string button)
    {
        Feld<Button>(button).PerformClick();
    }

    public DataGridView Grid(string name)
    {
        return Feld<DataGridView>("dataGridView" + name);
    }

    /// <summary>Selects the row of the grid as a click would.</summary>
    public void Waehle(string grid, int zeile)
    {
        Grid(grid).CurrentCell = Grid(grid).Rows[zeile].Cells[1];
    }

    /// <summary>The values of one column, row by row.</summary>
    public List<string> Spalte(string grid, string spalte)
    {
        return Grid(grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[spalte].Value)).ToList();
    }

    public void Dispose()
    {
        meldungsTimer.Dispose();
        if (!Form.IsDisposed)
        {
            Form.Close();
            Form.Dispose();
        }
        Environment.CurrentDirectory = alterOrdner;
        Directory.Delete(ordner, true);
    }
}

internal static class Hilfe
{
    public static T Feld<T>(object objekt, string name)
    {
        Type typ = objekt.GetType();
        FieldInfo feld = null;
        while (feld == null)
        {
            feld = typ.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            typ = typ.BaseType;
        }
        return (T)feld.GetValue(objekt);
    }

    /// <summary>
    /// Runs aktion on the dialog of type T once the click that follows has opened it.
    /// </summary>
    public static void BeiDialog<T>(Action<T> aktion) where T : Form
    {
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog != null)
            {
                timer.Dispose();
                aktion(dialog);
            }
        };
        timer.Start();
    }

    public static void Klick(Form dialog, string button)
    {
        Feld<Button>(dialog, button).PerformClick();
    }

    /// <summary>
    /// Return in the combo box's text field, as after choosing with the arrow keys. Mono's
    /// ComboBox then keeps the text but has no selected index.
    /// </summary>
    public static void Eingabetaste(ComboBox comboBox)
    {
        TextBox textfeld = Feld<TextBox>(comboBox, "textbox_ctrl");
        typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(textfeld, new object[] { new KeyPressEventArgs('\r') });
    }

    public static void Schreibe(Form dialog, string textBox, string text)
    {
        Feld<TextBox>(dialog, textBox).Text = text;
    }

    public static Gast Gast(string kurzname, int einrichtung)
    {
        return new Gast(-1, "Name " + kurzname, "Vorname " + kurzname, kurzname, einrichtung, "0123");
    }

    public static Kuchen Kuchen(string kurzname, int anzahl, double preis)
    {
        return new Kuchen(-1, "Anbieter " + kurzname, 1, kurzname, "Beschreibung " + kurzname, new DateTime(2026, 12, 1, 10, 0, 0), anzahl, preis, false);
    }

    public static Bestellung Bestellung(int gast, int kuchen, int menge, double preis)
    {
        return new Bestellung(-1, gast, kuchen, new DateTime(2026, 12, 5, 9, 30, 0), menge, preis, true, false);
    }
}
