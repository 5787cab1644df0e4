/*
 * Opens one OleDb connection to a Jet database file, builds a single command on it, and hands that
 * same command to five per-table helpers; every public method then forwards to one of them. The
 * order methods pair each write through bestellungenDB with stock changes through
 * kuchenDB.setVorrat, passing the negated new quantity and, where given, the old quantity. All
 * helpers overwrite CommandText and Parameters of the one command, so their calls must run one
 * after another. Dispose closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;

/// <summary>
/// verwendung in SqlAbfrageTrocken derselbe Schnittstellenaufruf und verschiedene technische Aufrufe,
/// bei denen der Programmierer nicht weiß, dass er auf eine technische Änderung reagieren muss.
/// Nur wegen einer Veränderung muss der Programmierer in den vorhandenen Code eingreifen.
/// Wegen einer technischen Änderung die Schnittstellen aktualisieren, jeddliche technische Änderung über die Schnittstellen ansteuern
/// kuchenID = kuchenDB.IdFromIndexKuchen(this.cBoxKuchen.SelectedIndex);
/// gastID = gaesteDB.IdFromIndexGaeste(this.cBoxGaeste.SelectedIndex);
/// Diese geänderten Aufrufe verursachen keinen Fehler, sondern sind die Grundlage für den Übergang zum anderen Datenbanktyp.
/// </summary>
public class DBAssistent : IDisposable
{
    /// <summary>
    /// Opened in initVerbindung and closed only by closeDataBase, which Dispose(true) calls.
    /// </summary>
    private OleDbConnection verbindung;
    /// <summary>
    /// The one command shared by every helper; each call replaces its text and parameters, so no
    /// earlier query setup survives a call.
    /// </summary>
    private OleDbCommand sqlabfrage;
    private BestellungenDB bestellungenDB;
    private KuchenDB kuchenDB;
    private SortenDB sortenDB;
    private GaesteDB gaesteDB;
    private EinrichtungenDB einrichtungenDB;

    /// <summary>
    /// Open runs here, so a missing database file or provider makes the constructor throw before
    /// any helper exists.
    /// </summary>
    private void initVerbindung()
    {
        verbindung = new OleDbConnection();
        verbindung.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = Kuchenbasar.mdb";
        verbindung.Open();
        sqlabfrage = new OleDbCommand();
        sqlabfrage.Connection = verbindung;
    }
    public DBAssistent()
    {
        // Must run first: each helper receives sqlabfrage, which is null until initVerbindung
        // creates it.
        initVerbindung();
        bestellungenDB = new BestellungenDB(sqlabfrage);
        kuchenDB = new KuchenDB(sqlabfrage);
        sortenDB = new SortenDB(sqlabfrage);
        gaesteDB = new GaesteDB(sqlabfrage);
        einrichtungenDB = new EinrichtungenDB(sqlabfrage);
    }

    public void closeDataBase()
    {
        verbindung.Close();
    }
    public DataTable getBestellungenTabelle(string suchstring)
    {
        DataTable datatable = bestellungenDB.getTable(suchstring);
        return datatable;
    }

    public DataTable getBestellungenTabelle()
    {
        DataTable datatable = bestellungenDB.getTable();
        return datatable;
    }
    public Bestellung getBestellung(Int32 aktid)
    {
        Bestellung bestellung = bestellungenDB.get(aktid);
        return bestellung;
    }
    public DataTable getBestellungenKomplettTabelle()
    {
        DataTable datatable = bestellungenDB.getKomplettTable();
        return datatable;
    }
    /// <summary>
    /// Takes from the new cake's stock and gives back the old one to the old cake. Example: an
    /// order of 3 of cake 5 changed to 2 of cake 7 passes -2 for cake 7 and +3 for cake 5.
    /// alterKuchenMenge must be positive, as it is passed unchanged.
    /// </summary>
    public void updateBestellung(Bestellung aktbestellung, int alterKuchenID, int alterKuchenMenge)
    {
        // update Bestellung, die Änderungen können alle in der Updatefunktion von Bestellungen verborgen bleiben,
        //  deshalb muss man hier nur die summe im Kuchenbestand berichtigen.
        Int32 kuchenid;
        Int32 vorratsanpassung;

        bestellungenDB.update(aktbestellung);
        kuchenid = aktbestellung.KuchenId;
        vorratsanpassung = aktbestellung.Menge * -1;
        kuchenDB.setVorrat(kuchenid, vorratsanpassung);
        kuchenDB.setVorrat(alterKuchenID, alterKuchenMenge);

    }
    /// <summary>
    /// Only the new quantity is taken from stock; no cake gets an old quantity back.
    /// </summary>
    public void updateBestellung(Bestellung aktbestellung)
    {
        Int32 kuchenid;
        Int32 vorratsanpassung;

        bestellungenDB.update(aktbestellung);
        kuchenid = aktbestellung.KuchenId;
        vorratsanpassung = aktbestellung.Menge * -1;
        kuchenDB.setVorrat(kuchenid, vorratsanpassung);

    }
    /// <summary>
    /// Returns whatever bestellungenDB.insert returns; stock then drops by Menge, so Menge 4 passes
    /// -4.
    /// </summary>
    public Int32 insertBestellung(Bestellung neubestellung)
    {
        Int32 index;
        Int32 vorratsanpassung;
        Int32 kuchenid;
        index = bestellungenDB.insert(neubestellung);
        kuchenid = neubestellung.KuchenId;
        vorratsanpassung = neubestellung.Menge * -1;
        kuchenDB.setVorrat(kuchenid, vorratsanpassung);
        return index;
    }

    public void deleteBestellung(Int32 aktid)
    {
        // The deleted quantity goes back to the cake's stock, as updateBestellung gives back the
        // old quantity.
        Bestellung bestellung = bestellungenDB.get(aktid);
        // The order was read before this delete, because its KuchenId and Menge are needed for the
        // stock change afterwards.
        bestellungenDB.del(aktid);
        kuchenDB.setVorrat(bestellung.KuchenId, bestellung.Menge);
    }

    public List<String> getKuchenList()
    {
        List<string> liste = kuchenDB.getList();
        return liste;
    }
    /// <summary>
    /// Reports the helper's flag; for guests, GaesteDB sets it true after insert, update or delete
    /// and false again in getList.
    /// </summary>
    public bool changedKuchenList()
    {
        return kuchenDB.isChanged;
    }
    public DataTable getKuchenTabelle(string suchstring)
    {
        DataTable datatable = kuchenDB.getTable(suchstring);
        return datatable;
    }

    public DataTable getKuchenTabelle()
    {
        DataTable datatable = kuchenDB.getTable();
        return datatable;
    }

    public Kuchen getKuchen(Int32 aktid)
    {
        Kuchen kuchen = kuchenDB.get(aktid);
        return kuchen;
    }
    public void updateKuchen(Kuchen aktkuchen)
    {
        kuchenDB.update(aktkuchen);
    }

    public int insertKuchen(Kuchen aktkuchen)
    {
        Int32 index = kuchenDB.insert(aktkuchen);
        return index;
    }

    public void deleteKuchen(Int32 aktid)
    {
        kuchenDB.del(aktid);
    }
    public Int32 getVorratKuchen(Int32 aktid)
    {
        Int32 bestand = kuchenDB.getVorrat(aktid);
        return bestand;
    }
    public Double getPreisKuchen(Int32 aktid)
    {
        Double preis = kuchenDB.getPreis(aktid);
        return preis;
    }
    public Int32 getKuchenBestellungenGesamt(Int32 kuchenid)
    {
        Int32 anzahl = bestellungenDB.getKuchenGesamt(kuchenid);
        return anzahl;
    }
    /// <summary>
    /// Maps a list position to a cake ID, so a combo box index can be turned into a key.
    /// </summary>
    public Int32 IdFromIndexKuchen(Int32 index)
    {
        Int32 id = kuchenDB.getIdFromIndex(index);
        return id;
    }
    public Int32 IndexFromIdKuchen(Int32 id)
    {
        Int32 index = kuchenDB.getIndexFromId(id);
        return index;
    }
    public List<string> getSortenList()
    {
        List<string> liste = sortenDB.getList();
        return liste;
    }
    /// <summary>
    /// The result of sortenDB.getList is not read, but the call fills the dictionary that
    /// getBackwarenSorte searches; without it the first lookup finds no dictionary. The result is
    /// null when the cake's kind ID is not in it.
    /// </summary>
    public String getSorte(Int32 kuchenid)
    {
        String backwarensorte;
        Int32 backwarenid;
        List<String> liste = sortenDB.getList();
        backwarenid = kuchenDB.getSorte(kuchenid);
        backwarensorte = sortenDB.getBackwarenSorte(backwarenid);
        return backwarensorte;
    }
    public List<String> getGaesteList()
    {
        List<String> liste = gaesteDB.getList();
        return liste;
    }
    /// <summary>
    /// True from construction and after any guest insert, update or delete until getGaesteList runs
    /// again.
    /// </summary>
    public bool changedGaesteList()
    {
        return gaesteDB.isChanged;
    }
    public DataTable getGaesteTabelle(String suchstring)
    {
        DataTable datatable = gaesteDB.getTable(suchstring);
        return datatable;
    }

    public DataTable getGaesteTabelle()
    {
        DataTable datatable = gaesteDB.getTable();
        return datatable;
    }
    public Gast getGaeste(Int32 aktid)
    {
        Gast gast = gaesteDB.get(aktid);
        return gast;
    }
    public void updateGaeste(Gast aktgast)
    {
        gaesteDB.update(aktgast);
    }

    public int insertGaeste(Gast aktgast)
    {
        Int32 neueID = gaesteDB.insert(aktgast);
        return neueID;
    }

    public void deleteGaeste(int aktid)
    {
        gaesteDB.del(aktid);
    }
    /// <summary>
    /// haben keine Bedeutung wenn es keinen Index gibt 
    /// </summary>
    public Int32 IdFromIndexGaeste(Int32 index)
    {
        Int32 id = gaesteDB.getIdFromIndex(index);
        return id;
    }
    /// <summary>
    /// Like IdFromIndexGaeste, this returns 0 for an unknown key, and both maps are empty after a
    /// guest write until getGaesteList rebuilds them.
    /// </summary>
    public Int32 IndexFromIdGaeste(Int32 id)
    {
        Int32 index = gaesteDB.getIndexFromId(id);
        return index;
    }
    /// <summary>
    /// Forwards the guest ID to bestellungenDB.getGaesteGesamt and returns its count unchanged.
    /// </summary>
    public Int32 getGaesteBestellungenGesamt(Int32 gaesteid)
    {
        Int32 anzahl = bestellungenDB.getGaesteGesamt(gaesteid);
        return anzahl;
    }
    public List<string> getEinrichtungenList()
    {
        List<string> liste = einrichtungenDB.getList();
        return liste;
    }
    /// <summary>
    /// Takes a guest ID, not a facility ID; the query finds the guest's facility and yields an
    /// empty string when nothing matches.
    /// </summary>
    public String getEinrichtung(Int32 gaesteid)
    {
        String einrichtung = einrichtungenDB.getEinrichtung(gaesteid);
        return einrichtung;
    }
    #region IDisposable Member

    /// <summary>
    /// Only the disposing path closes the connection; a finalizer call does nothing here.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Free other state (managed objects).
            closeDataBase();
        }
        // Free your own state (unmanaged objects).
        // Set large fields to null.
    }

    public void Dispose()
    {
        // Runs the managed cleanup, which closes the connection, before suppressing finalization.
        Dispose(true);
        // Keep vom Aufrufen eines Destruktors.
        GC.SuppressFinalize(this);
    }

    #endregion
}
