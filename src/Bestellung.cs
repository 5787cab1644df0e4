    // Bestellungen.cs

    using System;

    /// <summary>
    /// Order record holding guest and cake ids, quantity, total price and the bezahlt and geliefert
    /// flags. The two dates are kept as ValueType, so they hold a boxed DateTime and must be cast
    /// back to DateTime when read.
    /// </summary>
    public class Bestellung : IDisposable
    {
        // Attribute
        private int id;
        private int gaesteid;
        private int kuchenid;
        /// <summary>
        /// Null after the parameterless constructor until it is assigned; the other two
        /// constructors store a boxed DateTime here.
        /// </summary>
        private ValueType bestelldatum;
        private int menge;
        private double gesamtpreis;
        private bool bezahlt;
        private bool geliefert;
        /// <summary>
        /// Time stamp of the last change. Every constructor and change set it, and
        /// BestellungenDB.insert and update write it to the database.
        /// </summary>
        private ValueType letzterzugriff;

        // Eigenschaften
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int GaesteId
        {
            get { return gaesteid; }
            set { gaesteid = value; }
        }

        public int KuchenId
        {
            get { return kuchenid; }
            set { kuchenid = value; }
        }

        public ValueType Bestelldatum
        {
            get { return bestelldatum; }
            set { bestelldatum = value; }
        }

        public int Menge
        {
            get { return menge; }
            set { menge = value; }
        }

        public double Gesamtpreis
        {
            get { return gesamtpreis; }
            set { gesamtpreis = value; }
        }

        public bool Bezahlt
        {
            get { return bezahlt; }
            set { bezahlt = value; }
        }

        public bool Geliefert
        {
            get { return geliefert; }
            set { geliefert = value; }
        }

        public ValueType Letzterzugriff
        {
            get { return letzterzugriff; }
            set { letzterzugriff = value; }
        }

        // Konstruktoren
        public Bestellung()
        {
            DateTime letzterzugriffDT = DateTime.Now;
            this.Letzterzugriff = letzterzugriffDT;
        }

        /// <summary>
        /// Parses one line of nine semicolon-separated fields in the order
        /// id;gaesteid;kuchenid;bestelldatum;menge;gesamtpreis;bezahlt;geliefert;letzterzugriff.
        /// Dates and the price are parsed with the current culture. A line with fewer fields throws
        /// IndexOutOfRangeException, and a malformed field other than the id throws
        /// FormatException.
        /// </summary>
        public Bestellung(string bestellungInformation)
        {
            string[] bestellungInformationSplit = null;
            bestellungInformationSplit = bestellungInformation.Split(';');
            // Only the id is parsed leniently: an empty or non-numeric first field gives id 0
            // instead of an exception.
            if (!(Int32.TryParse(bestellungInformationSplit[0], out id)))
            {
                this.id = 0;
            }
            this.GaesteId = Int32.Parse(bestellungInformationSplit[1]);
            this.KuchenId = Int32.Parse(bestellungInformationSplit[2]);
            DateTime bestelldatumDT = DateTime.Parse(bestellungInformationSplit[3]);
            this.Bestelldatum = bestelldatumDT;
            this.Menge = Int32.Parse(bestellungInformationSplit[4]);
            this.Gesamtpreis = Double.Parse(bestellungInformationSplit[5]);
            this.Bezahlt = Boolean.Parse(bestellungInformationSplit[6]);
            this.Geliefert = Boolean.Parse(bestellungInformationSplit[7]);
            DateTime letzterzugriffDT = DateTime.Parse(bestellungInformationSplit[8]);
            this.Letzterzugriff = letzterzugriffDT;
        }

        /// <summary>
        /// Letzterzugriff is not a parameter; it is set to the moment of construction.
        /// </summary>
        public Bestellung(int id, int gaesteid, int kuchenid, ValueType bestelldatum, int menge, double gesamtpreis,
            bool bezahlt, bool geliefert)
        {
            this.id = id;
            this.gaesteid = gaesteid;
            this.kuchenid = kuchenid;
            this.bestelldatum = bestelldatum;
            this.menge = menge;
            this.gesamtpreis = gesamtpreis;
            this.bezahlt = bezahlt;
            this.geliefert = geliefert;
            DateTime letzterzugriffDT = DateTime.Now;
            this.letzterzugriff = letzterzugriffDT;
        }

        // Methode des Objektes zur Bereinigung des Speichers
        private void Bereinigen()
        {
        }

        /// <summary>
        /// Copies every field except Id from the argument, so the target keeps its own identity. It
        /// then stamps the current time as the last access.
        /// </summary>
        public void change(Bestellung aktBestellung)
        {
            this.GaesteId = aktBestellung.GaesteId;
            this.KuchenId = aktBestellung.KuchenId;
            this.Bestelldatum = aktBestellung.Bestelldatum;
            this.Menge = aktBestellung.Menge;
            this.Gesamtpreis = aktBestellung.Gesamtpreis;
            this.Bezahlt = aktBestellung.Bezahlt;
            this.Geliefert = aktBestellung.Geliefert;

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
