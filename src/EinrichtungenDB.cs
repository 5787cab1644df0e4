using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;

public class EinrichtungenDB : IDisposable
{
    private OleDbCommand sqlAbfrage;

    public Dictionary<Int32, String> dictlist;
    public List<string> einrichtungenliste = null;
    public EinrichtungenDB()
    {

    }
    public EinrichtungenDB(OleDbCommand sqlAbfrage)
    {
        this.sqlAbfrage = sqlAbfrage;
        einrichtungenliste = null;
    }

    /// <summary>
    /// Reads Einrichtungen until one call has read the whole table and returns the same cached list
    /// afterwards. dictlist stays null until the first call.
    /// </summary>
    public List<String> getList()
    {
        OleDbDataReader dbReader = null;
        String einrichtung = null;
        if (null == einrichtungenliste)
        {
            List<string> liste = new List<string>();
            dictlist = new Dictionary<int, string>();

            sqlAbfrage.CommandText = "SELECT ID, einrichtung FROM Einrichtungen ORDER BY 1 ASC";
            dbReader = sqlAbfrage.ExecuteReader();
            try
            {
                while (dbReader.Read())
                {
                    Int32 gefundeneID = dbReader.GetInt32(0);
                    einrichtung = dbReader.GetString(1);
                    liste.Add(einrichtung);
                    dictlist.Add(gefundeneID, einrichtung);
                }
            }
            finally
            {
                dbReader.Close();
            }
            // Kept only when the whole table was read, so a failed read is tried again next time.
            einrichtungenliste = liste;
        }
        return einrichtungenliste;
    }

    /// <summary>
    /// Takes a guest ID, not an institution ID. The subquery finds the guest's institution number,
    /// and the outer query finds its name.
    /// </summary>
    public String getEinrichtung(Int32 gaesteid)
    {
        object sqlergebnis = null;
        String erg;
        String sqlzeile = null;
        sqlAbfrage.CommandText = "SELECT einrichtung " +
                                 "FROM Einrichtungen " +
                                 "WHERE id IN " +
                                 "      (SELECT einrichtung " +
                                 "       FROM Gaeste " +
                                 "       WHERE id = @gaesteid);";
        // The command is shared, so earlier parameters are cleared first.
        sqlAbfrage.Parameters.Clear();
        sqlAbfrage.Parameters.AddWithValue("@gaesteid", gaesteid);
        // ExecuteScalar gives null when no row matches, so an unknown guest yields an empty
        // string. A NULL name also converts to "".
        sqlergebnis = sqlAbfrage.ExecuteScalar();
        if (sqlergebnis != null)
        {
            sqlzeile = Convert.ToString(sqlergebnis);
            erg = sqlzeile;
        }
        else
        { erg = ""; }
        return erg;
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
