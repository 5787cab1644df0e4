using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;

/// <summary>
/// Caches the kinds read from Sorten; the list and dictlist are filled once per instance and not
/// reloaded after a complete read.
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
    /// Queries only until one call has read the whole table, and later calls return the same list,
    /// so later table changes stay invisible. Ordering by ID ascending makes list position follow
    /// ID order.
    /// </summary>
    public List<String> getList()
    {
        OleDbDataReader dbReader = null;
        String gefundeneBackwarenSorte = null;
        if (null == backwarenliste)
        {

            List<string> liste = new List<string>();
            dictlist = new Dictionary<Int32, String>();

            sqlAbfrage.CommandText = "SELECT ID, backwarensorte FROM Sorten ORDER BY 1 ASC";
            dbReader = sqlAbfrage.ExecuteReader();
            try
            {
                while (dbReader.Read())
                {
                    Int32 gefundeneID = dbReader.GetInt32(0);
                    gefundeneBackwarenSorte = dbReader.GetString(1);
                    liste.Add(gefundeneBackwarenSorte);
                    dictlist.Add(gefundeneID, gefundeneBackwarenSorte);
                }
            }
            finally
            {
                dbReader.Close();
            }
            // Kept only when the whole table was read, so a failed read is tried again next time.
            backwarenliste = liste;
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
