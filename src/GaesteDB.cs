using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;

/// <summary>
/// 
/// 
/// Nur hier können 2 verschiedene ID´s angefragt werden:
/// 1. die originale ID, die in der ComboBox durch den SelectedIndex angezeigt wird
/// und die DataTable enthält nur die Felder ID, Kurzname, Einrichtung und LetzterZugriff
/// 2. Der benötigte Index, um auf die Gaesteliste zugreifen zu können, welche die gleichen Daten hat, wie die DataTable
/// 
/// </summary>
public class GaesteDB : IDisposable
{
    private OleDbCommand sqlAbfrage;

    public List<String> gaesteliste = new List<string>();
    /// <summary>
    /// True until getList has read the table, and true again after erzwingeListenaufbau.
    /// DBAssistent.changedGaesteList exposes it so the list can be reloaded.
    /// </summary>
    public Boolean isChanged = true;
    public Dictionary<Int32, Int32> dictIndexFromId = new Dictionary<int, int>();
    public Dictionary<Int32, Int32> dictIdFromIndex = new Dictionary<int, int>();

    public GaesteDB()
    {

    }
    public GaesteDB(OleDbCommand sqlAbfrage)
    {
        this.sqlAbfrage = sqlAbfrage;
        gaesteliste = new List<string>();
        isChanged = true;
        dictIndexFromId = new Dictionary<int, int>();
        dictIdFromIndex = new Dictionary<int, int>();
    }

    /// <summary>
    /// Clearing the list is what makes the next getList query again, because getList only reads
    /// when the list is empty.
    /// </summary>
    public void erzwingeListenaufbau()
    {
        isChanged = true;
        gaesteliste.Clear();
        dictIndexFromId.Clear();
        dictIdFromIndex.Clear();
    }
    public List<String> getList()
    {
        OleDbDataReader dbReader = null;
        Int32 nextindex = 0;
        Int32 id;
        String kurzname = null;
        String einrichtung = null;

        // Reset before the emptiness check, so a call that returns the cached list also clears the
        // flag.
        isChanged = false;
        nextindex = 0;
        // An empty list is the reload signal, so a view that returns no rows is queried again on
        // every call.
        if (gaesteliste.Count == 0)
        {
            // fügt auch die Gast ID = 0 ein, die es in der DB nicht gibt.
            sqlAbfrage.CommandText = "SELECT ID, kurzgast, einrichtung " +
                                     "FROM GaesteView ORDER BY 1 ASC";
            dbReader = sqlAbfrage.ExecuteReader();
            while (dbReader.Read())
            {
                kurzname = dbReader.GetString(1);
                einrichtung = dbReader.GetString(2);
                id = dbReader.GetInt32(0);
                isChanged = false;
                // The ID 0 entry gets no institution suffix and shows as the bare short name.
                if (id > 0)
                { gaesteliste.Add(kurzname + ", " + einrichtung); }
                else
                { gaesteliste.Add(kurzname); }
                // Umrechnungstabellen anlegen, können nicht an das Cobobox angebunden werden.
                // Dictionaries zum Vergleichen von IDs und Indexen
                dictIndexFromId.Add(id, nextindex);
                // Both maps key on the row position in gaesteliste, which is the combo box index.
                // A duplicate ID in the view would throw here.
                dictIdFromIndex.Add(nextindex, id);
                nextindex++;
            }
            dbReader.Close();
        }
        return gaesteliste;
    }
    /// <summary>
    /// Unknown indexes, such as -1 for no selection, return 0, the same value as the ID 0 entry.
    /// </summary>
    public Int32 getIdFromIndex(Int32 index)
    {
        if (dictIdFromIndex.ContainsKey(index))
        {
            Int32 id = dictIdFromIndex[index];
            return id;
        }
        else
            return 0;
    }

    /// <summary>
    /// Unknown IDs map to index 0, the first list entry.
    /// </summary>
    public Int32 getIndexFromId(Int32 id)
    {
        if (dictIndexFromId.ContainsKey(id))
        {
            Int32 index = dictIndexFromId[id];
            return index;
        }
        else
            return 0;
    }
    public void del(Int32 aktid)
    {
        sqlAbfrage.CommandText = "DELETE " +
                                 "FROM Gaeste " +
                                 "WHERE id = @id;";
        // The command is shared with the other table classes, so parameters left by earlier calls
        // are dropped first.
        sqlAbfrage.Parameters.Clear();
        sqlAbfrage.Parameters.AddWithValue("@id", aktid);
        sqlAbfrage.ExecuteNonQuery();
        // The deleted guest must vanish from the cached list and both maps, so all three are
        // cleared for a rebuild.
        erzwingeListenaufbau();
    }
    /// <summary>
    /// The Id of the argument is not written. Returns the ID of the new row, the highest one.
    /// </summary>
    public Int32 insert(Gast neuGast)
    {
        Object sqlergebnis = null;
        sqlAbfrage.CommandText = "INSERT INTO Gaeste (gastname, vorname, kurzgast, einrichtung, telefon, letzterzugriff) " +
                                 "VALUES (@gastname, @vorname, @kurzgast, @einrichtung, @telefon, @letzterzugriff);";
        sqlAbfrage.Parameters.Clear();
        sqlAbfrage.Parameters.AddWithValue("@gastname", neuGast.Gastname);
        sqlAbfrage.Parameters.AddWithValue("@vorname", neuGast.Vorname);
        sqlAbfrage.Parameters.AddWithValue("@kurzgast", neuGast.Kurzname);
        sqlAbfrage.Parameters.AddWithValue("@einrichtung", neuGast.Einrichtung);
        sqlAbfrage.Parameters.AddWithValue("@telefon", neuGast.Telefon);
        sqlAbfrage.Parameters.AddWithValue("@letzterzugriff", neuGast.Letzterzugriff);
        sqlAbfrage.ExecuteNonQuery();
        sqlAbfrage.CommandText = "SELECT MAX(ID) FROM Gaeste;";
        sqlAbfrage.Parameters.Clear();
        sqlergebnis = sqlAbfrage.ExecuteScalar();
        // The cached list lacks the new guest, so it is rebuilt as after del.
        erzwingeListenaufbau();
        return Convert.ToInt32(sqlergebnis);
    }
    public void update(Gast aktGast)
    {
        sqlAbfrage.CommandText = "UPDATE Gaeste " +
                                 "SET gastname = @gastname, vorname = @vorname, kurzgast = @kurzgast, " +
                                 "    einrichtung = @einrichtung, telefon = @telefon, letzterzugriff = @letzterzugriff " +
                                 "WHERE id = @id;";
        sqlAbfrage.Parameters.Clear();
        sqlAbfrage.Parameters.AddWithValue("@gastname", aktGast.Gastname);
        sqlAbfrage.Parameters.AddWithValue("@vorname", aktGast.Vorname);
        sqlAbfrage.Parameters.AddWithValue("@kurzgast", aktGast.Kurzname);
        sqlAbfrage.Parameters.AddWithValue("@einrichtung", aktGast.Einrichtung);
        sqlAbfrage.Parameters.AddWithValue("@telefon", aktGast.Telefon);
        sqlAbfrage.Parameters.AddWithValue("@letzterzugriff", aktGast.Letzterzugriff);
        sqlAbfrage.Parameters.AddWithValue("@id", aktGast.Id);
        sqlAbfrage.ExecuteNonQuery();
        // Kurzname and Einrichtung show in the cached list, so it is rebuilt.
        erzwingeListenaufbau();
    }
    /// <summary>
    /// Vorname and Telefon may be NULL and then stay unset on the returned Gast. The other columns
    /// are read directly. Without a guest of that ID the result is null. The reader is closed
    /// even when a read throws, so the shared command can run again.
    /// </summary>
    public Gast get(Int32 aktid)
    {
        OleDbDataReader dbreader = null;
        Gast gast = null;

        dbreader = null;

        Object objVorname;
        Object objTelefon = null;

        objVorname = null;
        objTelefon = null;

        gast = new Gast();
        gast.Id = aktid;
        sqlAbfrage.CommandText = "SELECT gastname, vorname, kurzgast, einrichtung, telefon " +
                                 "FROM Gaeste " +
                                 "WHERE id = @id;";
        sqlAbfrage.Parameters.Clear();
        sqlAbfrage.Parameters.AddWithValue("@id", aktid);
        dbreader = sqlAbfrage.ExecuteReader();
        try
        {
            if (!dbreader.Read())
            {
                return null;
            }
            gast.Gastname = dbreader.GetString(0);
            gast.Kurzname = dbreader.GetString(2);
            gast.Einrichtung = dbreader.GetInt32(3);
            // vorname auf null überprüfen
            objVorname = dbreader.GetValue(1);
            if (objVorname != System.DBNull.Value)
            {gast.Vorname = dbreader.GetString(1);}

            objTelefon = dbreader.GetValue(4);
            if (objTelefon != System.DBNull.Value)
            {gast.Telefon = dbreader.GetString(4);}
        }
        finally
        {
            dbreader.Close();
        }
        return gast;
    }
    /// <summary>
    /// Filters in memory: every guest with ID &gt; 0 is read and matched by substring.
    /// </summary>
    public DataTable getTable(String suchmaske)
    {
        OleDbDataReader dbreader = null;
        DataTable table = null;
        dbreader = null;
        DataRow tablezeile;
        String vorname;
        String telefon;
        String suchstring;

        Object objVorname;
        Object objTelefon = null;
        vorname = null;
        objVorname = null;
        telefon = null;
        objTelefon = null;
        suchstring = null;
        tablezeile = null;

        // Datatable ich glaube ziemlich umständlich aufbauen.
        table = new DataTable();
        table.Columns.Add("ID", Type.GetType("System.Int32"));
        table.Columns.Add("Kurzname", Type.GetType("System.String"));
        table.Columns.Add("Einrichtung", Type.GetType("System.String"));
        table.Columns.Add("LetzterZugriff", Type.GetType("System.DateTime"));

        sqlAbfrage.CommandText = "SELECT ID, KurzGast, Einrichtung, Letzterzugriff, Gastname, Vorname, Telefon " +
                                 "FROM GaesteView WHERE id > 0;";
        dbreader = sqlAbfrage.ExecuteReader();
        while (dbreader.Read())
        {
            objVorname = dbreader.GetValue(5);
            vorname = "";
            if (objVorname != System.DBNull.Value)
            { vorname = dbreader.GetString(5); }
            objTelefon = dbreader.GetValue(6);
            telefon = "";
            if (objTelefon != System.DBNull.Value)
            { telefon = dbreader.GetString(6); }
            // Fields are joined without separators, so a mask can match across a boundary.
            // Kurzname "Ab" plus Einrichtung "cd" gives "Abcd", which contains "bc". A NULL
            // Vorname or Telefon counts as empty.
            suchstring = dbreader.GetString(1) + dbreader.GetString(2) + dbreader.GetString(4) + vorname + telefon;
            // Es wird KurzGast, Einrichtung, Gastname, Vorname und telefon durchsucht, 
            //  das braucht man aber nur zum Suchvorgang, der Rest muss auch dabei sein
            if (suchstring.Contains(suchmaske))
            {
                tablezeile = table.NewRow();
                tablezeile["ID"] = dbreader.GetInt32(0);
                tablezeile["Kurzname"] = dbreader.GetString(1);
                tablezeile["Einrichtung"] = dbreader.GetString(2);
                DateTime letzterZugriff = dbreader.GetDateTime(3);
                tablezeile["LetzterZugriff"] = letzterZugriff;
                table.Rows.Add(tablezeile);
            }
        }
        dbreader.Close();
        return table;
    }
    public DataTable getTable()
    {
        DataTable table = null;
        OleDbDataReader dbreader = null;
        DataRow tablezeile = null;

        // Datatable ich glaube ziemlich umständlich aufbauen.
        table = new DataTable();
        table.Columns.Add("ID", Type.GetType("System.Int32"));
        table.Columns.Add("Kurzname", Type.GetType("System.String"));
        table.Columns.Add("Einrichtung", Type.GetType("System.String"));
        table.Columns.Add("LetzterZugriff", Type.GetType("System.DateTime"));

        sqlAbfrage.CommandText = "SELECT ID, KurzGast, Einrichtung, Letzterzugriff " +
                                 "FROM GaesteView WHERE id > 0;";
        dbreader = sqlAbfrage.ExecuteReader();
        while (dbreader.Read())
        {
            tablezeile = table.NewRow();
            tablezeile["ID"] = dbreader.GetInt32(0);
            tablezeile["Kurzname"] = dbreader.GetString(1);
            tablezeile["Einrichtung"] = dbreader.GetString(2);
            DateTime letzterZugriff = dbreader.GetDateTime(3);
            tablezeile["LetzterZugriff"] = letzterZugriff;
            table.Rows.Add(tablezeile);
        }
        dbreader.Close();
        return table;
    }

    #region IDisposable Member

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Free other state (managed objects).
        }
        // Free your own state (unmanaged objects).
        // Set large fields to null.
    }

    public void Dispose()
    {
        Dispose(true);
        // Keep vom Aufrufen eines Destruktors.
        GC.SuppressFinalize(this);
    }

    #endregion
}
