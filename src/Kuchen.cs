    // Kuchen.cs

    using System;

    /// <summary>
    /// Cake offer with anbieter, a numeric sorte, kurzkuchen, beschreibung, abgabedatum, the stock
    /// count anzahl, preis and a diabetikergeeignet flag. Both dates are kept as boxed DateTime
    /// values in ValueType fields.
    /// </summary>
    public class Kuchen : IDisposable
    {
        //Attribute
        private int id;
        private string anbieter;
        private int sorte;
        private string kurzkuchen;
        private string beschreibung;
        /// <summary>
        /// Null after the parameterless constructor until it is assigned.
        /// </summary>
        private ValueType abgabedatum;
        private int anzahl;
        private double preis;
        private bool diabetikergeeignet;
        private ValueType letzterzugriff;

        //Eigenschaften
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        
        public string Anbieter
        {
            get { return anbieter; }
            set { anbieter = value; }
        }
        
        public int Sorte
        {
            get { return sorte; }
            set { sorte = value; }
        }

        public string Kurzkuchen
        {
            get { return kurzkuchen; }
            set { kurzkuchen = value; }
        }

        public string Beschreibung
        {
            get { return beschreibung; }
            set { beschreibung = value; }
        }

        public ValueType Abgabedatum
        {
            get { return abgabedatum; }
            set { abgabedatum = value; }
        }

        public int Anzahl
        {
            get { return anzahl; }
            set { anzahl = value; }
        }

        public double Preis
        {
            get { return preis; }
            set { preis = value; }
        }

        public bool Diabetikergeeignet
        {
            get { return diabetikergeeignet; }
            set { diabetikergeeignet = value; }
        }

        public ValueType Letzterzugriff
        {
            get { return letzterzugriff; }
            set { letzterzugriff = value; }
        }
        //Konstruktoren
        public Kuchen()
        {
            DateTime letzterzugriffDT = DateTime.Now;
            this.Letzterzugriff = letzterzugriffDT;
        }

        /// <summary>
        /// Expects ten semicolon-separated fields in the order
        /// id;anbieter;sorte;kurzkuchen;beschreibung;abgabedatum;anzahl;preis;diabetikergeeignet;letzterzugriff.
        /// Unlike the line constructor of Bestellung, the id is parsed strictly, so a non-numeric
        /// id throws FormatException. Text fields are taken as they are, so a semicolon inside
        /// anbieter or beschreibung shifts every later field.
        /// </summary>
        public Kuchen(string kuchenInformation)
        {
            string[] kuchenInformationSplit = null;
            kuchenInformationSplit = kuchenInformation.Split(';');
            this.Id = Int32.Parse(kuchenInformationSplit[0]);
            this.Anbieter = kuchenInformationSplit[1];
            this.Sorte = Int32.Parse(kuchenInformationSplit[2]);
            this.Kurzkuchen = kuchenInformationSplit[3];
            this.Beschreibung = kuchenInformationSplit[4];
            DateTime abgabedatumDT = DateTime.Parse(kuchenInformationSplit[5]);
            this.Abgabedatum = abgabedatumDT;
            this.Anzahl = Int32.Parse(kuchenInformationSplit[6]);
            // Double.Parse follows the current culture, so the same line can yield different
            // prices under different cultures.
            this.Preis = Double.Parse(kuchenInformationSplit[7]);
            // Boolean.Parse accepts only "True" or "False" in any letter case; "1" throws
            // FormatException.
            this.Diabetikergeeignet = Boolean.Parse(kuchenInformationSplit[8]);
            DateTime letzterzugriffDT = DateTime.Parse(kuchenInformationSplit[9]);
            this.Letzterzugriff = letzterzugriffDT;
        }

        /// <summary>
        /// Every field is written directly, bypassing the setters. Letzterzugriff is set to the
        /// current time rather than taken as a parameter.
        /// </summary>
        public Kuchen(int id, string anbieter, int sorte, string kurzkuchen, string beschreibung, ValueType abgabedatum, int anzahl, double preis, bool diabetikergeeignet)
        {
            this.id = id;
            this.anbieter = anbieter;
            this.sorte = sorte;
            this.kurzkuchen = kurzkuchen;
            this.beschreibung = beschreibung;
            this.abgabedatum = abgabedatum;
            this.anzahl = anzahl;
            this.preis = preis;
            this.diabetikergeeignet = diabetikergeeignet;
            DateTime letzterzugriffDT = DateTime.Now;
            this.letzterzugriff = letzterzugriffDT;
        }

        // Methode des Objektes zur Bereinigung des Speichers
        private void Bereinigen()
        {
        }
        /// <summary>
        /// Copies everything except Id, so this object keeps pointing at its own row for a later
        /// update. It then stamps the current time.
        /// </summary>
        public void change(Kuchen aktKuchen)
        {
            this.Anbieter = aktKuchen.Anbieter;
            this.Sorte = aktKuchen.Sorte;
            this.Kurzkuchen = aktKuchen.Kurzkuchen;
            this.Beschreibung = aktKuchen.Beschreibung;
            this.Abgabedatum = aktKuchen.Abgabedatum;
            this.Anzahl = aktKuchen.Anzahl;
            this.Preis = aktKuchen.Preis;
            this.Diabetikergeeignet = aktKuchen.Diabetikergeeignet;

            DateTime letzterzugriffDT = DateTime.Now;
            this.letzterzugriff = letzterzugriffDT;
        }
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
