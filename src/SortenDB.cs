using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;

/// <summary>
/// Caches the kinds read from Sorten; the list and dictlist are filled once per instance and never
/// reloaded.
/// </summary>
public class SortenDB : IDisposable
{
    private OleDbCommand sqlAbfrage;
    public Dictionary<Int32, String> dictlist;
    public List<string> backwarenliste = null;

    public SortenDB()
    {

    }
    public SortenDB(OleDbCommand sqlAbfrage)
    {
        this.sqlAbfrage = sqlAbfrage;
        backwarenliste = null;
    }

    /// <summary>
    /// Queries only on the first call, and later calls return the same list, so later table changes
    /// stay invisible. Ordering by ID ascending makes list position follow ID order.
    /// </summary>
    public List<String> getList()
    {
        OleDbDataReader dbReader = null;
        String gefundeneBackwarenSorte = null;
        if (null == backwarenliste)
        {

            backwarenliste = new List<string>();
            dictlist = new Dictionary<Int32, String>();

            sqlAbfrage.CommandText = "SELECT ID, backwarensorte FROM Sorten ORDER BY 1 ASC";
            dbReader = sqlAbfrage.ExecuteReader();
            while (dbReader.Read())
            {
                Int32 gefundeneID = dbReader.GetInt32(0);
                gefundeneBackwarenSorte = dbReader.GetString(1);
                backwarenliste.Add(gefundeneBackwarenSorte);
                dictlist.Add(gefundeneID, gefundeneBackwarenSorte);
            }
            dbReader.Close();
        }
        return backwarenliste;
    }

    /// <summary>
    /// Needs getList to have run, because dictlist is only created there. Unknown IDs give null.
    /// </summary>
    public String getBackwarenSorte(Int32 id)
    {
        if (dictlist.ContainsKey(id))
        {
            String backwarensorte = dictlist[id];
            return backwarensorte;
        }
        else
            return null;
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
