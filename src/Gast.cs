    // Gast.cs

    using System;

    /// <summary>
    /// Guest record with gastname, vorname, kurzname, a numeric einrichtung and telefon as text. It
    /// is a plain holder without the line parser or change method that Bestellung and Kuchen have.
    /// </summary>
    public class Gast : IDisposable
    {
        // Attribute
        private int id;
        private string gastname;
        private string vorname;
        private string kurzname;
        private int einrichtung;
        private string telefon;
        /// <summary>
        /// Holds a boxed DateTime. Readers must cast it back, as in (DateTime)gast.Letzterzugriff,
        /// which throws if the property was set to null or to another value type.
        /// </summary>
        private ValueType letzterzugriff;

        // Eigenschaften
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Gastname
        {
            get { return gastname; }
            set { gastname = value; }
        }

        public string Vorname
        {
            get { return vorname; }
            set { vorname = value; }
        }

        public string Kurzname
        {
            get { return kurzname; }
            set { kurzname = value; }
        }

        public int Einrichtung
        {
            get { return einrichtung; }
            set { einrichtung = value; }
        }

        public string Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }

        public ValueType Letzterzugriff
        {
            get { return letzterzugriff; }
            set { letzterzugriff = value; }
        }

        // Konstruktoren
        public Gast()
        {
            // Only the time stamp is set; the strings stay null and the numbers 0 until assigned.
            DateTime letzterzugriffDT = DateTime.Now;
            this.letzterzugriff = letzterzugriffDT;
        }

        /// <summary>
        /// Stores the six values through the property setters, then stamps the current time as
        /// letzterzugriff.
        /// </summary>
        public Gast(int id, string gastname, string vorname, string kurzname, int einrichtung, string telefon)
        {
            this.Id = id;
            this.Gastname = gastname;
            this.Vorname = vorname;
            this.Kurzname = kurzname;
            this.Einrichtung = einrichtung;
            this.Telefon = telefon;
            DateTime letzterzugriffDT = DateTime.Now;
            this.letzterzugriff = letzterzugriffDT;
        }

        // Methode des Objektes zur Bereinigung des Speichers
        private void Bereinigen()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Aufruf der Methode Bereinigen
                Bereinigen();
            }
        }

        /// <summary>
        /// Calls Dispose(true) and suppresses finalization; Gast declares no finalizer of its own.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
