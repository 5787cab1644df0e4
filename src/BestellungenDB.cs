    // BestelungenDB.cs

    using System;
    using System.Data;
    using System.Data.OleDb;

    /// <summary>
    /// Data access for the Bestellungen table and BestellungenView through one OleDbCommand
    /// supplied by the caller. Each method overwrites CommandText and, where it uses parameters,
    /// clears them first, so calls can follow one another on the same command. Nothing here
    /// disposes the command or its connection, so both stay with the caller.
    /// </summary>
    public class BestellungenDB : IDisposable 
    {
        /// <summary>
        /// Null after the parameterless constructor, in which case every query method throws
        /// NullReferenceException.
        /// </summary>
        private OleDbCommand sqlAbfrage;
        
        // Konstruktoren
        public BestellungenDB()
        {
        }

        /// <summary>
        /// Keeps a reference to the caller's command, so changes made here to CommandText and
        /// Parameters are seen by every other user of that command.
        /// </summary>
        public BestellungenDB(OleDbCommand sqlAbfrage)
        {
            this.sqlAbfrage = sqlAbfrage;
        }

        // Methode des Objektes zur Bereinigung des Speichers
        private void Bereinigen()
        {
        }

        /// <summary>
        /// Deleting an id that does not exist affects no row and raises no error.
        /// </summary>
        public void del(int aktid)
        {
            this.sqlAbfrage.CommandText = "DELETE " + 
                                          "FROM Bestellungen " + 
                                          "WHERE id = @id;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("@id", aktid);
            sqlAbfrage.ExecuteNonQuery();
        }

        /// <summary>
        /// The Id of the argument is not written. Returns the ID of the new row, the highest one.
        /// </summary>
        public int insert(Bestellung neuBestellung)
        {
            object ausgabe = null;
            // OLE DB binds parameters by position, not by name, so the AddWithValue calls below
            // must follow the order of the placeholders in the VALUES list. The @ names are not
            // used for matching.
            this.sqlAbfrage.CommandText = "INSERT INTO Bestellungen (gast, kuchen, menge, bestelldatum, gesamtpreis, bezahlt, geliefert, letzterzugriff) " +
                                          "VALUES (@gast, @kuchen, @menge, @bestelldatum, @gesamtpreis, @bezahlt, @geliefert, @letzterzugriff);";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("@gast", neuBestellung.GaesteId);
            this.sqlAbfrage.Parameters.AddWithValue("@kuchen", neuBestellung.KuchenId);
            this.sqlAbfrage.Parameters.AddWithValue("@menge", neuBestellung.Menge);
            this.sqlAbfrage.Parameters.AddWithValue("@bestelldatum", neuBestellung.Bestelldatum);
            this.sqlAbfrage.Parameters.AddWithValue("@gesamtpreis", neuBestellung.Gesamtpreis);
            this.sqlAbfrage.Parameters.AddWithValue("@bezahlt", neuBestellung.Bezahlt);
            this.sqlAbfrage.Parameters.AddWithValue("@geliefert", neuBestellung.Geliefert);
            this.sqlAbfrage.Parameters.AddWithValue("@letzterzugriff", neuBestellung.Letzterzugriff);
            sqlAbfrage.ExecuteNonQuery();
            // Runs on the same command right after the insert. The parameters are cleared because
            // this statement has no placeholder.
            this.sqlAbfrage.CommandText = "SELECT MAX(ID) FROM Bestellungen;";
            this.sqlAbfrage.Parameters.Clear();
            ausgabe = sqlAbfrage.ExecuteScalar();
            return Convert.ToInt32(ausgabe);
        }

        public void update(Bestellung aktBestellung)
        {
            // As in insert, values are added in placeholder order, which is why @id comes last to
            // match the WHERE clause. Letzterzugriff is written from the object, so it only
            // changes if the caller ran change or set it before calling update.
            this.sqlAbfrage.CommandText = "UPDATE Bestellungen " +
                                          "SET gast = @gast, kuchen = @kuchen, menge = @menge, bestelldatum = @bestelldatum, " +
                                          "    gesamtpreis = @gesamtpreis, bezahlt = @bezahlt, geliefert = @geliefert, letzterzugriff = @letzterzugriff " +
                                          "WHERE id = @id;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("@gast", aktBestellung.GaesteId);
            this.sqlAbfrage.Parameters.AddWithValue("@kuchen", aktBestellung.KuchenId);
            this.sqlAbfrage.Parameters.AddWithValue("@menge", aktBestellung.Menge);
            this.sqlAbfrage.Parameters.AddWithValue("@bestelldatum", aktBestellung.Bestelldatum);
            this.sqlAbfrage.Parameters.AddWithValue("@gesamtpreis", aktBestellung.Gesamtpreis);
            this.sqlAbfrage.Parameters.AddWithValue("@bezahlt", aktBestellung.Bezahlt);
            this.sqlAbfrage.Parameters.AddWithValue("@geliefert", aktBestellung.Geliefert);
            this.sqlAbfrage.Parameters.AddWithValue("@letzterzugriff", aktBestellung.Letzterzugriff);
            this.sqlAbfrage.Parameters.AddWithValue("@id", aktBestellung.Id);
            sqlAbfrage.ExecuteNonQuery();
        }

        /// <summary>
        /// Loads gast, kuchen, menge, bestelldatum, gesamtpreis, bezahlt and geliefert for one id.
        /// Id comes from the argument and letzterzugriff is not selected, so the returned object
        /// carries the time it was created here.
        /// </summary>
        public Bestellung get(int aktid)
        {
            OleDbDataReader reader = null;
            Bestellung aktBestellung = null;
            aktBestellung = new Bestellung();
            aktBestellung.Id = aktid;
            this.sqlAbfrage.CommandText = "SELECT gast, kuchen, menge, bestelldatum, gesamtpreis, bezahlt, geliefert " + 
                                          "FROM Bestellungen " + 
                                          "WHERE id = @id;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("@id", aktid);
            // The reader is closed even when a read throws, so the shared command can run again.
            reader = this.sqlAbfrage.ExecuteReader();
            try
            {
                // When no row has this id, Read returns false and the first GetInt32 below throws,
                // and the caller sees that exception.
                reader.Read();
                aktBestellung.GaesteId = reader.GetInt32(0);
                aktBestellung.KuchenId = reader.GetInt32(1);
                aktBestellung.Menge = reader.GetInt32(2);
                DateTime bestelldatumDT = reader.GetDateTime(3);
                aktBestellung.Bestelldatum = bestelldatumDT;
                aktBestellung.Gesamtpreis = reader.GetDouble(4);
                aktBestellung.Bezahlt = reader.GetBoolean(5);
                aktBestellung.Geliefert = reader.GetBoolean(6);
            }
            finally
            {
                reader.Close();
            }
            return aktBestellung;
        }

        public DataTable getTable(string suchmaske)
        {
            OleDbDataReader reader = null;
            DataTable ausgabe = null;
            reader = null;
            DataRow newRow;
            string gesamtpreis;
            string vorname;
            string beschreibung;
            string suchmaskeKomprimiert;
            object zaehler0 = null;
            beschreibung = null;
            zaehler0 = null;
            vorname = null;
            gesamtpreis = null;
            suchmaskeKomprimiert = null;
            newRow = null;
            ausgabe = new DataTable();
            ausgabe.Columns.Add("ID", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Gast", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Kuchen", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Menge", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Preis", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("LetzterZugriff", System.Type.GetType("System.DateTime"));

            #region SQL-Anweisung

            // The GetXxx(index) calls below depend on these positions: 0 ID, 1 bestelldatum, 2
            // kurzgast, 3 kurzkuchen, 4 menge, 5 gesamtpreis, 8 gastname, 9 vorname, 10
            // einrichtung, 11 anbieter, 12 beschreibung, 13 backwarensorte, 14 letzterzugriff.
            // Inserting or reordering a column shifts them.
            this.sqlAbfrage.CommandText = "SELECT ID, bestelldatum, kurzgast, kurzkuchen, menge, gesamtpreis, bezahlt, geliefert, gastname, " +
                                          "       vorname, einrichtung, anbieter, beschreibung, backwarensorte, letzterzugriff " +
                                          "FROM BestellungenView;";
            

            #endregion 

            reader = sqlAbfrage.ExecuteReader();
            while (reader.Read())
            {
                zaehler0 = reader.GetValue(12);
                beschreibung = "";
                // beschreibung and vorname are checked for NULL and become "", so the
                // concatenation and Contains still work. The other string columns are read with
                // GetString and must not be NULL.
                if (zaehler0 != System.DBNull.Value)
                {
                    beschreibung = reader.GetString(12);
                }
                zaehler0 = reader.GetValue(9);
                vorname = "";
                if (zaehler0 != System.DBNull.Value)
                {
                    vorname = reader.GetString(9);
                }
                DateTime letzterzugriffDT;
                double gesamtpreisDouble = reader.GetDouble(5);
                // F2 rounds to two decimals in the current culture, and the replace turns a
                // decimal comma into a point. For example, 3.5 formats as "3,50" under a
                // decimal-comma culture and ends up as "3.50", the same text as under a
                // decimal-point culture.
                gesamtpreis = gesamtpreisDouble.ToString("F2").Replace(',', '.');
                DateTime bestelldatumDT;
                bestelldatumDT = reader.GetDateTime(1);                                                // ABCDEFGH | IJ | KL
                // The search text joins kurzgast, kurzkuchen, gastname, einrichtung, anbieter,
                // backwarensorte, beschreibung, vorname, the price text, the first ten characters
                // of the culture-formatted bestelldatum, and menge. A match can therefore span the
                // boundary between two fields.
                suchmaskeKomprimiert = reader.GetString(2) +                                           // A (Gast kurz)
                                        reader.GetString(3) +                                          // B (Kuchen kurz)
                                        reader.GetString(8) +                                          // C (Gastname)
                                        reader.GetString(10) +                                          // D (Einrichtung)
                                        reader.GetString(11) +                                         // E (Anbieter)
                                        reader.GetString(13) +                                         // F (Backwarensorte)
                                        beschreibung +                                                 // G (Beschreibung)
                                        vorname +                                                      // H (Vorname)
                                        gesamtpreis +                                                  // I (Gesamtpreis als komprimierter string)
                                        Convert.ToString(bestelldatumDT).Substring(0, 10) +            // J-K  (Bestelldatum) 
                                        Convert.ToString(reader.GetInt32(4));                          // L  (Menge)
                // String.Contains compares ordinally, so "torte" does not match "Torte". An empty
                // suchmaske matches every row.
                if (suchmaskeKomprimiert.Contains(suchmaske))
                {
                    newRow = ausgabe.NewRow();
                    newRow["ID"] = reader.GetInt32(0);
                    newRow["Gast"] = reader.GetString(2);
                    newRow["Kuchen"] = reader.GetString(3);
                    newRow["Menge"] = reader.GetInt32(4);
                    // The Preis column holds text with a euro sign, not a number.
                    newRow["Preis"] = gesamtpreis + " €";
                    letzterzugriffDT = reader.GetDateTime(14);
                    newRow["LetzterZugriff"] = letzterzugriffDT;
                    ausgabe.Rows.Add(newRow);
                }
            }
            reader.Close();
            return ausgabe;
        }
        
        /// <summary>
        /// Same six columns as getTable(string) but without filtering, read from a narrower SELECT.
        /// The indexes below differ: 0 ID, 1 kurzgast, 2 kurzkuchen, 3 menge, 4 gesamtpreis, 5
        /// letzterzugriff.
        /// </summary>
        public DataTable getTable() {
            OleDbDataReader reader = null;
            DataTable ausgabe = null;
            reader = null;
            DataRow newRow;
            string gesamtpreis;
            gesamtpreis = null;
            newRow = null;
            ausgabe = new DataTable();
            ausgabe.Columns.Add("ID", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Gast", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Kuchen", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Menge", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Preis", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("LetzterZugriff", System.Type.GetType("System.DateTime"));
            this.sqlAbfrage.CommandText = "SELECT ID, kurzgast, kurzkuchen, menge, gesamtpreis, letzterzugriff " +
                                          "FROM BestellungenView;";

            reader = sqlAbfrage.ExecuteReader();
            while (reader.Read())
            {
                DateTime letzterzugriffDT;
                double gesamtpreisDouble = reader.GetDouble(4);
                // Same formatting as in getTable(string), so both tables show prices identically,
                // for example "3.50 €".
                gesamtpreis = gesamtpreisDouble.ToString("F2").Replace(',', '.');
                newRow = ausgabe.NewRow();
                newRow["ID"] = reader.GetInt32(0);
                newRow["Gast"] = reader.GetString(1);
                newRow["Kuchen"] = reader.GetString(2);
                newRow["Menge"] = reader.GetInt32(3);
                newRow["Preis"] = gesamtpreis + " €";
                letzterzugriffDT = reader.GetDateTime(5);
                newRow["LetzterZugriff"] = letzterzugriffDT;
                ausgabe.Rows.Add(newRow);
            }
            reader.Close();
            return ausgabe;
        }

        /// <summary>
        /// Lists every order in BestellungenView. The Gast and Kuchen columns hold kurzgast and
        /// kurzkuchen, and Kategorie holds backwarensorte. Unlike the other tables it carries no
        /// ID, so a row cannot be traced back to an order.
        /// </summary>
        public DataTable getKomplettTable()
        {
            OleDbDataReader reader = null;
            DataTable ausgabe = null;
            reader = null;
            DataRow newRow;
            string beschreibung;
            string gesamtpreis;
            object zaehler0 = null;
            beschreibung = null;
            zaehler0 = null;
            gesamtpreis = null;
            newRow = null;
            ausgabe = new DataTable();
            ausgabe.Columns.Add("Bestelldatum", System.Type.GetType("System.DateTime"));
            ausgabe.Columns.Add("Gast", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Einrichtung", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Kuchen", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Anbieter", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Beschreibung", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Kategorie", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Menge", System.Type.GetType("System.Int32"));
            ausgabe.Columns.Add("Preis", System.Type.GetType("System.String"));
            ausgabe.Columns.Add("Bezahlt", System.Type.GetType("System.Boolean"));
            ausgabe.Columns.Add("Geliefert", System.Type.GetType("System.Boolean"));
            this.sqlAbfrage.CommandText = "SELECT bestelldatum, kurzgast, einrichtung, kurzkuchen, anbieter, beschreibung, " +
                                          "       backwarensorte, menge, gesamtpreis, bezahlt, geliefert " +
                                          "FROM BestellungenView;";

            reader = sqlAbfrage.ExecuteReader();
            while (reader.Read())
            {
                // Only beschreibung is checked for NULL here; the other string columns are read
                // with GetString directly.
                zaehler0 = reader.GetValue(5);
                beschreibung = "";
                if (zaehler0 != System.DBNull.Value)
                {
                    beschreibung = reader.GetString(5);
                }
                DateTime bestelldatumDT;
                double gesamtpreisDouble = reader.GetDouble(8);
                gesamtpreis = gesamtpreisDouble.ToString("F2").Replace(',', '.');
                newRow = ausgabe.NewRow();
                bestelldatumDT = reader.GetDateTime(0);
                newRow["Bestelldatum"] = bestelldatumDT;
                newRow["Gast"] = reader.GetString(1);
                newRow["Einrichtung"] = reader.GetString(2);
                newRow["Kuchen"] = reader.GetString(3);
                newRow["Anbieter"] = reader.GetString(4);
                newRow["Beschreibung"] = beschreibung;
                newRow["Kategorie"] = reader.GetString(6);
                newRow["Menge"] = reader.GetInt32(7);
                newRow["Preis"] = gesamtpreis + " €";
                newRow["Bezahlt"] = reader.GetBoolean(9);
                newRow["Geliefert"] = reader.GetBoolean(10);
                ausgabe.Rows.Add(newRow);
            }
            reader.Close();
            return ausgabe;
        }
        
        /// <summary>
        /// Sums menge over all orders of one cake. The parameter is named without @, which still
        /// works because OLE DB binds by position.
        /// </summary>
        public int getKuchenGesamt(int kuchenid)
        {
            object ausgabe = null;
            this.sqlAbfrage.CommandText = "SELECT SUM(Menge) FROM Bestellungen " +
                                          "WHERE Kuchen = @kuchenid;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("kuchenid", kuchenid);
            ausgabe = sqlAbfrage.ExecuteScalar();
            // SUM over no matching rows yields NULL, which arrives as DBNull and is returned as 0,
            // so a cake without orders gives 0. Both comparisons are evaluated because & does not
            // short-circuit, and neither throws on null.
            if (ausgabe != null & ausgabe != System.DBNull.Value) {
                int ausgabeInt = Convert.ToInt32(ausgabe);
                return ausgabeInt;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts the orders placed by one guest, not pieces; getKuchenGesamt sums quantities
        /// instead.
        /// </summary>
        public int getGaesteGesamt(int gaesteid)
        {
            object ausgabe = null;
            this.sqlAbfrage.CommandText = "SELECT COUNT(*) FROM Bestellungen " +
                                          "WHERE Gast = @gaesteid;";
            this.sqlAbfrage.Parameters.Clear();
            this.sqlAbfrage.Parameters.AddWithValue("gaesteid", gaesteid);
            ausgabe = sqlAbfrage.ExecuteScalar();
            // COUNT(*) returns 0 rather than NULL when nothing matches, so the else branch is
            // reached only when no scalar comes back at all.
            if (ausgabe != null & ausgabe != System.DBNull.Value)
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
        /// Runs Bereinigen only on an explicit Dispose. The shared command and its connection are
        /// not touched, so they stay usable afterwards.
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
