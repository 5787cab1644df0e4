    // KuchenDB.cs

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;

    /// <summary>
    /// Data access for the Kuchen table and KuchenView over a caller-supplied OleDbCommand, plus a
    /// cached list of offer texts. getList fills angebotsliste and two dictionaries that map list
    /// position to cake id and back. del, insert and update drop that cache through
    /// erzwingeListenaufbau, so the next getList reads the view again. As in BestellungenDB, each
    /// method replaces CommandText and clears parameters before use, and OLE DB binds parameters by
    /// position.
    /// </summary>
    public class KuchenDB : IDisposable 
    {
        /// <summary>
        /// Null after the parameterless constructor, which makes any query method throw
        /// NullReferenceException.
        /// </summary>
        OleDbCommand sqlAbfrage;
        /// <summary>
        /// Entry i is the display text of the cake whose id is dictIdFromIndex[i]. The three
        /// collections are filled and cleared together.
        /// </summary>
        public List<string> angebotsliste = new List<string>();
        /// <summary>
        /// True after construction, after erzwingeListenaufbau, and after a getList call that read
        /// at least one row. It is false after a getList call that served the cached list or found
        /// no rows.
        /// </summary>
        public bool isChanged = true;
        /// <summary>
        /// Both maps are public; they stay consistent with the list only when changed through
        /// getList and erzwingeListenaufbau.
        /// </summary>
        public Dictionary<int, int> dictIndexFromId = new Dictionary<int, int>();
        public Dictionary<int, int> dictIdFromIndex = new Dictionary<int, int>();

        // Konstruktoren
        public KuchenDB() {
        }

        /// <summary>
        /// Creates fresh collections in place of the ones from the field initializers, so the
        /// instance starts with an empty cache.
        /// </summary>
        public KuchenDB(OleDbCommand sqlAbfrage)
        {
            this.sqlAbfrage = sqlAbfrage;
            this.angebotsliste = new List<string>();
            isChanged = true;
            dictIndexFromId = new Dictionary<int, int>(); 
            dictIdFromIndex = new Dictionary<int, int>();
        }

        // Methode des Objektes zur Bereinigung des Speichers
        private void Bereinigen()
        {
        }

        /// <summary>
        /// Marks the cache stale and empties the list and both maps. getList then queries again on
        /// its next call because the list count is 0.
        /// </summary>
        public void erzwingeListenaufbau()
        {
            isChanged = true;
            this.angebotsliste.Clear();
            this.dictIndexFromId.Clear();
            this.dictIdFromIndex.Clear();
        }

        public List<string> getList()
        {
            OleDbDataReader reader = null;
            int zaehler;
            int aktid;
            string zaehler0 = null;
            string zaehler1 = null;
            zaehler0 = null;
            zaehler1 = null;
            // Reset here and set again inside the loop, so it ends true only if the view returned
            // rows during this call.
            isChanged = false;
            zaehler = 0;
            // The empty list serves as the not-loaded marker, so a view with no rows is queried
            // again on every call.
            if (this.angebotsliste.Count == 0)
            {
                // ORDER BY 1 sorts by ID, so list positions follow ascending ids; for example, ids
                // 0, 3 and 7 map to indexes 0, 1 and 2.
                this.sqlAbfrage.CommandText = "SELECT ID, anbieter, kurzkuchen " +
                                              "FROM KuchenView ORDER BY 1 ASC";
                reader = this.sqlAbfrage.ExecuteReader();
                while (reader.Read()) {
                    zaehler0 = reader.GetString(1);
                    zaehler1 = reader.GetString(2);
                    aktid = reader.GetInt32(0);
                    isChanged = true;
                    // Entries with an id above 0 read "kurzkuchen, anbieter", for example "Apfel,
                    // Bäckerei"; entries with an id of 0 or below show only kurzkuchen.
                    if (aktid > 0) {
                        angebotsliste.Add(zaehler1 + ", " + zaehler0);
                    }
                    else
                    {
                        angebotsliste.Add(zaehler1);
                    }
                    // Dictionary.Add throws on a key already present, which is why the maps are
                    // cleared together with the list before a rebuild.
                    this.dictIndexFromId.Add(aktid, zaehler);
                    this.dictIdFromIndex.Add(zaehler, aktid);
                    zaehler = zaehler + 1;
                }
                reader.Close();
            }
            return this.angebotsliste;
        }

        /// <summary>
        /// Returns 0 for an index that is not in the map, for example -1.
        /// </summary>
        public int getIdFromIndex(int index)
        {
            if (dictIdFromIndex.ContainsKey(index))
            {
                int idgesucht = this.dictIdFromIndex[index];
                return idgesucht;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// An unknown id yields 0, the same value as the index of the first entry.
        /// </summary>
        public int getIndexFromId(int id)
        {
            if (dictIndexFromId.ContainsKey(id))
            {
                int indexgesucht = this.dictIndexFromId[id];
                return indexgesucht;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// ExecuteScalar gives null when no row has this id, and that case returns 0.
        /// </summary>
        public int getVorrat(int aktid)
        {
            object ausgabe = null;
            this.sqlAbfrage.CommandText = "SELECT anzahl FROM Kuchen " +
                                          "WHERE id = @kuchenid;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("kuchenid", aktid);
            ausgabe = sqlAbfrage.ExecuteScalar();
            if (ausgabe != null)
            {
                int ausgabeInt = Convert.ToInt32(ausgabe);
                return ausgabeInt;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same lookup pattern for the unit price, returning 0.0 when the id is unknown.
        /// </summary>
        public double getPreis(int aktid)
        {
            object ausgabe = null;
            this.sqlAbfrage.CommandText = "SELECT preis FROM Kuchen " +
                                          "WHERE id = @kuchenid;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("kuchenid", aktid);
            ausgabe = sqlAbfrage.ExecuteScalar();
            if (ausgabe != null)
            {
                double ausgabeDouble = Convert.ToDouble(ausgabe);
                return ausgabeDouble;
            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Declares the parameter type explicitly as OleDbType.Integer instead of letting
        /// AddWithValue infer it from the int. Returns 0 when the id is unknown.
        /// </summary>
        public int getSorte(int aktid)
        {
            OleDbParameter paraKuchenid = null;
            object ausgabe = null;
            this.sqlAbfrage.CommandText = "SELECT sorte FROM Kuchen " +
                                          "WHERE id = @kuchenid;";
            this.sqlAbfrage.Parameters.Clear();
            paraKuchenid = new OleDbParameter();
            paraKuchenid.Value = aktid;
            paraKuchenid.OleDbType = OleDbType.Integer;
            paraKuchenid.ParameterName = "@kuchenid";
            this.sqlAbfrage.Parameters.Add(paraKuchenid);
            ausgabe = sqlAbfrage.ExecuteScalar();
            if (ausgabe != null)
            {
                int ausgabeInt = Convert.ToInt32(ausgabe);
                return ausgabeInt;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The row is deleted before the cache is dropped, so a failing DELETE leaves the cached
        /// list as it was.
        /// </summary>
        public void del(int aktid)
        {
            this.sqlAbfrage.CommandText = "DELETE " + 
                                          "FROM Kuchen " + 
                                          "WHERE id = @id;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("@id", aktid);
            sqlAbfrage.ExecuteNonQuery();
            this.erzwingeListenaufbau();
        }

        /// <summary>
        /// The Id of the argument is not written. Returns the ID of the new row, the highest one.
        /// </summary>
        public int insert(Kuchen neuKuchen)
        {
            object ausgabe = null;
            // The AddWithValue calls follow the column order of the VALUES list because OLE DB
            // binds by position.
            this.sqlAbfrage.CommandText = "INSERT INTO Kuchen (anbieter, sorte, kurzkuchen, beschreibung, abgabedatum, anzahl, preis, diabetikergeeignet, letzterzugriff) " +
                                          "VALUES (@anbieter, @sorte, @kurzkuchen, @beschreibung, @abgabedatum, @anzahl, @preis, @diabetikergeeignet, @letzterzugriff);";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("@anbieter", neuKuchen.Anbieter);
            this.sqlAbfrage.Parameters.AddWithValue("@sorte", neuKuchen.Sorte);
            this.sqlAbfrage.Parameters.AddWithValue("@kurzkuchen", neuKuchen.Kurzkuchen);
            this.sqlAbfrage.Parameters.AddWithValue("@beschreibung", neuKuchen.Beschreibung);
            this.sqlAbfrage.Parameters.AddWithValue("@abgabedatum", neuKuchen.Abgabedatum);
            this.sqlAbfrage.Parameters.AddWithValue("@anzahl", neuKuchen.Anzahl);
            this.sqlAbfrage.Parameters.AddWithValue("@preis", neuKuchen.Preis);
            this.sqlAbfrage.Parameters.AddWithValue("@diabetikergeeignet", neuKuchen.Diabetikergeeignet);
            this.sqlAbfrage.Parameters.AddWithValue("@letzterzugriff", neuKuchen.Letzterzugriff);
            sqlAbfrage.ExecuteNonQuery();
            this.sqlAbfrage.CommandText = "SELECT MAX(ID) FROM Kuchen;";
            this.sqlAbfrage.Parameters.Clear();
            ausgabe = sqlAbfrage.ExecuteScalar();
            // The offer list lacks the new cake, so the cache is dropped as in del.
            this.erzwingeListenaufbau();
            return Convert.ToInt32(ausgabe);
        }

        public void update(Kuchen aktKuchen)
        {
            // @id is added last to match the position of the WHERE placeholder after the nine SET
            // values.
            this.sqlAbfrage.CommandText = "UPDATE Kuchen " +
                                          "SET anbieter = @anbieter, sorte = @sorte, kurzkuchen = @kurzkuchen, beschreibung = @beschreibung, " +
                                          "    abgabedatum = @abgabedatum, anzahl = @anzahl, preis = @preis, diabetikergeeignet = @diabetikergeeignet, " +
                                          "    letzterzugriff = @letzterzugriff " +
                                          "WHERE id = @id;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("@anbieter", aktKuchen.Anbieter);
            this.sqlAbfrage.Parameters.AddWithValue("@sorte", aktKuchen.Sorte);
            this.sqlAbfrage.Parameters.AddWithValue("@kurzkuchen", aktKuchen.Kurzkuchen);
            this.sqlAbfrage.Parameters.AddWithValue("@beschreibung", aktKuchen.Beschreibung);
            this.sqlAbfrage.Parameters.AddWithValue("@abgabedatum", aktKuchen.Abgabedatum);
            this.sqlAbfrage.Parameters.AddWithValue("@anzahl", aktKuchen.Anzahl);
            this.sqlAbfrage.Parameters.AddWithValue("@preis", aktKuchen.Preis);
            this.sqlAbfrage.Parameters.AddWithValue("@diabetikergeeignet", aktKuchen.Diabetikergeeignet);
            this.sqlAbfrage.Parameters.AddWithValue("@letzterzugriff", aktKuchen.Letzterzugriff);
            this.sqlAbfrage.Parameters.AddWithValue("@id", aktKuchen.Id);
            sqlAbfrage.ExecuteNonQuery();
            // The offer list shows the short name and the provider, which may have changed.
            this.erzwingeListenaufbau();
        }

        /// <summary>
        /// Adds vorratsanpassung to the cake's stock; a negative amount takes pieces away.
        /// </summary>
        public void setVorrat(int kuchenid, int vorratsanpassung)
        {
            // The addition runs in the database on the stored value: anzahl 10 with
            // vorratsanpassung -3 becomes 7, and the statement sets no lower bound, so -12 would
            // give -2. The offer list holds no stock count, so the cache is kept.
            this.sqlAbfrage.CommandText = "UPDATE Kuchen " +
                                          "SET anzahl = anzahl + @vorratsanpassung " +
                                          "WHERE id = @kuchenid;";
            this.sqlAbfrage.Parameters.Clear();
            // The names lack @, and binding is positional, so vorratsanpassung must be added
            // before kuchenid, matching the SET and WHERE order.
            this.sqlAbfrage.Parameters.AddWithValue("vorratsanpassung", vorratsanpassung);
            this.sqlAbfrage.Parameters.AddWithValue("kuchenid", kuchenid);
            sqlAbfrage.ExecuteNonQuery();
        }

        /// <summary>
        /// Id is taken from the argument. If no row matches, the result is null. A NULL beschreibung
        /// leaves Beschreibung null rather than "". The reader is closed even when a read throws.
        /// </summary>
        public Kuchen get(int aktid)
        {
            
            OleDbDataReader reader = null;
            Kuchen aktKuchen = null;
            reader = null;
            object zaehler0 = null;
            aktKuchen = new Kuchen();
            aktKuchen.Id = aktid;
            // Letzterzugriff is not selected, so the returned object carries the time it was
            // created here, and an update with it writes that time back.
            this.sqlAbfrage.CommandText = "SELECT anbieter, sorte, kurzkuchen, beschreibung, abgabedatum, anzahl, preis, diabetikergeeignet " + 
                                          "FROM Kuchen " + 
                                          "WHERE id = @id;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("@id", aktid);
            reader = this.sqlAbfrage.ExecuteReader();
            try
            {
                if (!reader.Read())
                {
                    return null;
                }
                aktKuchen.Anbieter = reader.GetString(0);
                aktKuchen.Sorte = reader.GetInt32(1);
                aktKuchen.Kurzkuchen = reader.GetString(2);
                // Only beschreibung is checked for NULL; the other string columns are read with
                // GetString and must not be NULL.
                zaehler0 = reader.GetValue(3);
                if (zaehler0 != System.DBNull.Value)
                {
                    aktKuchen.Beschreibung = reader.GetString(3);
                }
                DateTime abgabedatumDT = reader.GetDateTime(4);
                aktKuchen.Abgabedatum = abgabedatumDT;
                aktKuchen.Anzahl = reader.GetInt32(5);
                aktKuchen.Preis = reader.GetDouble(6);
                aktKuchen.Diabetikergeeignet= reader.GetBoolean(7);
            }
            finally
            {
                reader.Close();
            }
            return aktKuchen;
        }

        /// <summary>
        /// The search text joins anbieter, backwarensorte, kurzkuchen, beschreibung, the price
        /// text, the first ten characters of the culture-formatted abgabedatum, and anzahl, matched
        /// case-sensitively with Contains. Only ids above 0 are read, so list entries with id 0 or
        /// below never appear here.
        /// </summary>
        public DataTable getTable(string suchmaske)
        {
            OleDbDataReader reader = null;
            DataTable ausgabe = null;
            reader = null;
            DataRow newRow;
            string preis;
            string beschreibung;
            string suchmaskeKomprimiert;
            object zaehler0 = null;
            beschreibung = null;
            zaehler0 = null;
            preis = null;
            suchmaskeKomprimiert = null;
            newRow = null;
            ausgabe = new DataTable();
            ausgabe.Columns.Add("ID", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Anbieter", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Kurzname", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Anzahl", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Preis", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("LetzterZugriff", System.Type.GetType("System.DateTime"));
            // The GetXxx(index) calls below depend on these positions: 0 ID, 1 anbieter, 2
            // backwarensorte, 3 kurzkuchen, 4 beschreibung, 5 abgabedatum, 6 anzahl, 7 preis, 9
            // letzterzugriff.
            this.sqlAbfrage.CommandText = "SELECT ID, anbieter, backwarensorte, kurzkuchen, beschreibung, abgabedatum, anzahl, preis, diabetikergeeignet, letzterzugriff " +
                                          "FROM KuchenView WHERE id > 0;";

            reader = sqlAbfrage.ExecuteReader();
            while (reader.Read())
            {
                zaehler0 = reader.GetValue(4);
                beschreibung = "";
                if (zaehler0 != System.DBNull.Value)
                {
                    beschreibung = reader.GetString(4);
                }
                DateTime letzterzugriffDT;
                DateTime abgabedatumDT;
                double preisDouble = reader.GetDouble(7);
                // For example, 2.5 becomes "2.50" in the search text and "2.50 €" in the Preis
                // column under either decimal separator.
                preis = preisDouble.ToString("F2").Replace(',', '.');
                abgabedatumDT = reader.GetDateTime(5);
                suchmaskeKomprimiert = reader.GetString(1) +                                           // A (Anbieter)
                                        reader.GetString(2) +                                          // B (Backwarensorte)
                                        reader.GetString(3) +                                          // C (Kurzkuchen)
                                        beschreibung +                                                 // D (Beschreibung)
                                        preis +                                                        // E (Preis komprimiert)
                                        Convert.ToString(abgabedatumDT).Substring(0, 10) +             // F-G (Abgabedatum)
                                        Convert.ToString(reader.GetInt32(6));                          // H (Anzahl)
                if (suchmaskeKomprimiert.Contains(suchmaske))
                {
                    newRow = ausgabe.NewRow();
                    newRow["ID"] = reader.GetInt32(0);
                    newRow["Anbieter"] = reader.GetString(1);
                    newRow["Kurzname"] = reader.GetString(3);
                    newRow["Anzahl"] = reader.GetInt32(6);
                    newRow["Preis"] = preis + " €";
                    letzterzugriffDT = reader.GetDateTime(9);
                    newRow["LetzterZugriff"] = letzterzugriffDT;
                    ausgabe.Rows.Add(newRow);
                }
            }
            reader.Close();
            return ausgabe;
        }

        /// <summary>
        /// Reads the Kuchen table instead of KuchenView, with the same output columns and id filter
        /// as getTable(string) but no search. The indexes are 0 ID, 1 Anbieter, 2 Kurzkuchen, 3
        /// Anzahl, 4 Preis, 5 Letzterzugriff.
        /// </summary>
        public DataTable getTable()
        {
            DataTable ausgabe = null;
            OleDbDataReader reader = null;
            DataRow newRow = null;
            string preis = null;
            ausgabe = new DataTable();
            ausgabe.Columns.Add("ID", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Anbieter", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Kurzname", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Anzahl", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Preis", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("LetzterZugriff", System.Type.GetType("System.DateTime"));
            this.sqlAbfrage.CommandText = "SELECT ID, Anbieter, Kurzkuchen, Anzahl, Preis, Letzterzugriff " +
                                          "FROM Kuchen WHERE id > 0;";

            reader = sqlAbfrage.ExecuteReader();
            while (reader.Read())
            {
                newRow = ausgabe.NewRow();
                DateTime letzterzugriffDT;
                double preisDouble = reader.GetDouble(4);
                preis = preisDouble.ToString("F2").Replace(',', '.');
                newRow["ID"] = reader.GetInt32(0);
                newRow["Anbieter"] = reader.GetString(1);
                newRow["Kurzname"] = reader.GetString(2);
                newRow["Anzahl"] = reader.GetInt32(3);
                newRow["Preis"] = preis + " €";
                letzterzugriffDT = reader.GetDateTime(5);
                newRow["LetzterZugriff"] = letzterzugriffDT;
                ausgabe.Rows.Add(newRow);
            }
            reader.Close();
            return ausgabe;
        }

        /// <summary>
        /// Runs Bereinigen only on an explicit Dispose; the shared command and the cached
        /// collections are left as they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Aufruf der Methode Bereinigen
                Bereinigen();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
