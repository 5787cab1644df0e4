/*
 * Edits one cake record in a dialog. The constructor reads AktKuchenID from the IKuchenBasar host
 * and loads that cake via getKuchen, or builds a new Kuchen with ID -1 and the current time. It
 * then fills the text boxes, the Sorte combo, both numeric fields, the date picker and the
 * checkbox. Saving validates through komplexePlausis and copies the controls into the same Kuchen,
 * converting the decimal fields to int and double and reparsing the date from the picker's text.
 * It then calls insertKuchen, passing the new ID to the host, or updateKuchen. Both buttons close
 * the form, but a failed check leaves it open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KuchenBasar
{
    public class KuchenWerte : Form
    {
        /// <summary>
        /// Shared with the caller: AktKuchenID selects new versus existing on open and on save, and
        /// receives the ID returned by insertKuchen.
        /// </summary>
        private IKuchenBasar kuchenBasar;
        private DBAssistent dbAssistent;
        private Kuchen aktKuchen;

        private Button buttonSpeichern;
        private Button buttonAbbruch;
        private NumericUpDown numericUpDownAnzahl;
        private TextBox textBoxAnbieter;
        private TextBox textBoxKurzName;
        private TextBox textBoxBeschreibung;
        private DateTimePicker dateTimePickerAbgabedatum;
        private CheckBox checkBoxDiabetikergeeignet;
        private ComboBox comboBoxSorte;
        private NumericUpDown numericUpDownPreis;
        private Label labelPreis;
        private Label labelAnbieter;
        private Label labelSorte;
        private Label labelBeschreibung;
        private Label labelAbgabedatum;
        private Label labelKurzName;
        private Label labelAnzahl;    
        private System.ComponentModel.Container components = null;

        public KuchenWerte()
        {
        }

        public KuchenWerte(IKuchenBasar kuchenBasarForm, DBAssistent dbAssistentForm)
        {
            // Stays false until every assignment has succeeded; otherwise the finally block
            // disposes the partly built form while the exception propagates.
            bool fertig = false;
            try
            {
                InitializeComponent();
                kuchenBasar = kuchenBasarForm;
                dbAssistent = dbAssistentForm;
                if (kuchenBasar.AktKuchenID < 0)
                {
                    DateTime abgabedatum = DateTime.Now;
                    aktKuchen = new Kuchen(-1, "", 0, "neuer Kuchen", "", abgabedatum, 0, 0d, false);
                }
                else
                {
                    aktKuchen = dbAssistent.getKuchen(kuchenBasar.AktKuchenID);
                }
                textBoxAnbieter.Text = aktKuchen.Anbieter;
                textBoxKurzName.Text = aktKuchen.Kurzkuchen;
                textBoxBeschreibung.Text = aktKuchen.Beschreibung;

                // Binding must come before SelectedIndex, since Sorte is stored as a position in
                // this list; a new cake starts at 0.
                comboBoxSorte.DataSource = dbAssistent.getSortenList();
                comboBoxSorte.SelectedIndex = aktKuchen.Sorte;

                Int32 tmpAnzahl = Convert.ToInt32(aktKuchen.Anzahl);
                // Both NumericUpDowns keep the default minimum 0 and a maximum of 1,000,000,000; a
                // stored count or price outside that range makes the Value assignment throw, and
                // the finally block then disposes the form.
                numericUpDownAnzahl.Value = tmpAnzahl;

                decimal tmpPreis = Convert.ToDecimal(aktKuchen.Preis);
                numericUpDownPreis.Value = tmpPreis;
                dateTimePickerAbgabedatum.CustomFormat = "dd.MMM.yyyy, HH:mm:ss";
                DateTime abgabedatum1 = Convert.ToDateTime(aktKuchen.Abgabedatum);
                dateTimePickerAbgabedatum.Value = abgabedatum1;
                checkBoxDiabetikergeeignet.Checked = aktKuchen.Diabetikergeeignet;
                fertig = true;
            }
            finally
            {
                if (!fertig)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void myDispose()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    myDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Designer layout; the BeginInit/EndInit pairs bracket the numeric fields' setup, and the
        /// price field shows two decimals and steps by 0.10.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSpeichern = new System.Windows.Forms.Button();
            this.buttonAbbruch = new System.Windows.Forms.Button();
            this.numericUpDownAnzahl = new System.Windows.Forms.NumericUpDown();
            this.labelAnzahl = new System.Windows.Forms.Label();
            this.textBoxAnbieter = new System.Windows.Forms.TextBox();
            this.textBoxBeschreibung = new System.Windows.Forms.TextBox();
            this.dateTimePickerAbgabedatum = new System.Windows.Forms.DateTimePicker();
            this.labelAnbieter = new System.Windows.Forms.Label();
            this.labelSorte = new System.Windows.Forms.Label();
            this.labelBeschreibung = new System.Windows.Forms.Label();
            this.labelAbgabedatum = new System.Windows.Forms.Label();
            this.checkBoxDiabetikergeeignet = new System.Windows.Forms.CheckBox();
            this.comboBoxSorte = new System.Windows.Forms.ComboBox();
            this.textBoxKurzName = new System.Windows.Forms.TextBox();
            this.labelKurzName = new System.Windows.Forms.Label();
            this.numericUpDownPreis = new System.Windows.Forms.NumericUpDown();
            this.labelPreis = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnzahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreis)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSpeichern
            // 
            this.buttonSpeichern.Location = new System.Drawing.Point(540, 59);
            this.buttonSpeichern.Name = "buttonSpeichern";
            this.buttonSpeichern.Size = new System.Drawing.Size(165, 43);
            this.buttonSpeichern.TabIndex = 11;
            this.buttonSpeichern.Text = "Speichern";
            this.buttonSpeichern.UseVisualStyleBackColor = true;
            this.buttonSpeichern.Click += new System.EventHandler(this.buttonSpeichern_Click);
            // 
            // buttonAbbruch
            // 
            this.buttonAbbruch.Location = new System.Drawing.Point(540, 264);
            this.buttonAbbruch.Name = "buttonAbbruch";
            this.buttonAbbruch.Size = new System.Drawing.Size(165, 40);
            this.buttonAbbruch.TabIndex = 12;
            this.buttonAbbruch.Text = "Abbruch";
            this.buttonAbbruch.UseVisualStyleBackColor = true;
            this.buttonAbbruch.Click += new System.EventHandler(this.buttonAbbruch_Click);
            // 
            // numericUpDownAnzahl
            // 
            this.numericUpDownAnzahl.Location = new System.Drawing.Point(162, 245);
            this.numericUpDownAnzahl.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDownAnzahl.Name = "numericUpDownAnzahl";
            this.numericUpDownAnzahl.Size = new System.Drawing.Size(203, 20);
            this.numericUpDownAnzahl.TabIndex = 6;
            // 
            // labelAnzahl
            // 
            this.labelAnzahl.AutoSize = true;
            this.labelAnzahl.Location = new System.Drawing.Point(62, 252);
            this.labelAnzahl.Name = "labelAnzahl";
            this.labelAnzahl.Size = new System.Drawing.Size(39, 13);
            this.labelAnzahl.TabIndex = 5;
            this.labelAnzahl.Text = "Anzahl";
            // 
            // textBoxAnbieter
            // 
            this.textBoxAnbieter.Location = new System.Drawing.Point(162, 21);
            this.textBoxAnbieter.Name = "textBoxAnbieter";
            this.textBoxAnbieter.Size = new System.Drawing.Size(203, 20);
            this.textBoxAnbieter.TabIndex = 1;
            // 
            // textBoxBeschreibung
            // 
            this.textBoxBeschreibung.Location = new System.Drawing.Point(164, 148);
            this.textBoxBeschreibung.Name = "textBoxBeschreibung";
            this.textBoxBeschreibung.Size = new System.Drawing.Size(201, 20);
            this.textBoxBeschreibung.TabIndex = 4;
            // 
            // dateTimePickerAbgabedatum
            // 
            this.dateTimePickerAbgabedatum.CustomFormat = "dd.MMM.yyyy, HH:mm:ss";
            this.dateTimePickerAbgabedatum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAbgabedatum.Location = new System.Drawing.Point(164, 200);
            this.dateTimePickerAbgabedatum.Name = "dateTimePickerAbgabedatum";
            this.dateTimePickerAbgabedatum.Size = new System.Drawing.Size(203, 20);
            this.dateTimePickerAbgabedatum.TabIndex = 5;
            // 
            // labelAnbieter
            // 
            this.labelAnbieter.AutoSize = true;
            this.labelAnbieter.Location = new System.Drawing.Point(55, 28);
            this.labelAnbieter.Name = "labelAnbieter";
            this.labelAnbieter.Size = new System.Drawing.Size(46, 13);
            this.labelAnbieter.TabIndex = 0;
            this.labelAnbieter.Text = "Anbieter";
            // 
            // labelSorte
            // 
            this.labelSorte.AutoSize = true;
            this.labelSorte.Location = new System.Drawing.Point(69, 67);
            this.labelSorte.Name = "labelSorte";
            this.labelSorte.Size = new System.Drawing.Size(32, 13);
            this.labelSorte.TabIndex = 0;
            this.labelSorte.Text = "Sorte";
            // 
            // labelBeschreibung
            // 
            this.labelBeschreibung.AutoSize = true;
            this.labelBeschreibung.Location = new System.Drawing.Point(37, 155);
            this.labelBeschreibung.Name = "labelBeschreibung";
            this.labelBeschreibung.Size = new System.Drawing.Size(72, 13);
            this.labelBeschreibung.TabIndex = 12;
            this.labelBeschreibung.Text = "Beschreibung";
            // 
            // labelAbgabedatum
            // 
            this.labelAbgabedatum.AutoSize = true;
            this.labelAbgabedatum.Location = new System.Drawing.Point(28, 207);
            this.labelAbgabedatum.Name = "labelAbgabedatum";
            this.labelAbgabedatum.Size = new System.Drawing.Size(73, 13);
            this.labelAbgabedatum.TabIndex = 13;
            this.labelAbgabedatum.Text = "Abgabedatum";
            // 
            // checkBoxDiabetikergeeignet
            // 
            this.checkBoxDiabetikergeeignet.AutoSize = true;
            this.checkBoxDiabetikergeeignet.Location = new System.Drawing.Point(162, 346);
            this.checkBoxDiabetikergeeignet.Name = "checkBoxDiabetikergeeignet";
            this.checkBoxDiabetikergeeignet.Size = new System.Drawing.Size(118, 17);
            this.checkBoxDiabetikergeeignet.TabIndex = 8;
            this.checkBoxDiabetikergeeignet.Text = "Diabetiker geeignet";
            this.checkBoxDiabetikergeeignet.UseVisualStyleBackColor = true;
            // 
            // comboBoxSorte
            // 
            this.comboBoxSorte.FormattingEnabled = true;
            this.comboBoxSorte.Location = new System.Drawing.Point(162, 59);
            this.comboBoxSorte.Name = "comboBoxSorte";
            this.comboBoxSorte.Size = new System.Drawing.Size(201, 21);
            this.comboBoxSorte.TabIndex = 2;
            // 
            // textBoxKurzName
            // 
            this.textBoxKurzName.Location = new System.Drawing.Point(162, 103);
            this.textBoxKurzName.Name = "textBoxKurzName";
            this.textBoxKurzName.Size = new System.Drawing.Size(201, 20);
            this.textBoxKurzName.TabIndex = 3;
            // 
            // labelKurzName
            // 
            this.labelKurzName.AutoSize = true;
            this.labelKurzName.Location = new System.Drawing.Point(55, 110);
            this.labelKurzName.Name = "labelKurzName";
            this.labelKurzName.Size = new System.Drawing.Size(54, 13);
            this.labelKurzName.TabIndex = 0;
            this.labelKurzName.Text = "Kurzname";
            // 
            // numericUpDownPreis
            // 
            this.numericUpDownPreis.DecimalPlaces = 2;
            this.numericUpDownPreis.Increment = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.numericUpDownPreis.Location = new System.Drawing.Point(162, 298);
            this.numericUpDownPreis.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericUpDownPreis.Name = "numericUpDownPreis";
            this.numericUpDownPreis.Size = new System.Drawing.Size(203, 20);
            this.numericUpDownPreis.TabIndex = 7;
            // 
            // labelPreis
            // 
            this.labelPreis.AutoSize = true;
            this.labelPreis.Location = new System.Drawing.Point(70, 305);
            this.labelPreis.Name = "labelPreis";
            this.labelPreis.Size = new System.Drawing.Size(30, 13);
            this.labelPreis.TabIndex = 19;
            this.labelPreis.Text = "Preis";
            // 
            // KuchenWerte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(806, 388);
            this.Controls.Add(this.labelPreis);
            this.Controls.Add(this.numericUpDownPreis);
            this.Controls.Add(this.labelKurzName);
            this.Controls.Add(this.textBoxKurzName);
            this.Controls.Add(this.comboBoxSorte);
            this.Controls.Add(this.checkBoxDiabetikergeeignet);
            this.Controls.Add(this.labelAbgabedatum);
            this.Controls.Add(this.labelBeschreibung);
            this.Controls.Add(this.labelSorte);
            this.Controls.Add(this.labelAnbieter);
            this.Controls.Add(this.dateTimePickerAbgabedatum);
            this.Controls.Add(this.textBoxBeschreibung);
            this.Controls.Add(this.textBoxAnbieter);
            this.Controls.Add(this.labelAnzahl);
            this.Controls.Add(this.numericUpDownAnzahl);
            this.Controls.Add(this.buttonAbbruch);
            this.Controls.Add(this.buttonSpeichern);
            this.Name = "KuchenWerte";
            this.Text = "KuchenWerte";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnzahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private bool komplexePlausis()
        {
            bool result = true;
            Int32 tmpAnz = 0;

            // The checks stop at the first failure, so each click shows at most one message. Sorte
            // position 0 is rejected, Anzahl must be nonzero, and any price below 0.1 fails: 0.10
            // passes, 0.09 fails.
            if (textBoxAnbieter.Text.Length == 0)
            {
                MessageBox.Show("Anbieter muß gefüllt werden");
                result = false;
            }
            else if (textBoxKurzName.Text.Length == 0)
            {
                MessageBox.Show("Kurzname muß gefüllt werden");
                result = false;
            }
            else if (comboBoxSorte.SelectedIndex <= 0)
            {
                MessageBox.Show("keine gültige Kuchensorte");
                result = false;
            }
            else if (numericUpDownAnzahl.Value == tmpAnz)			
            {
                MessageBox.Show("Anzahl darf nicht 0 sein");
                result = false;
            }
            else if (Convert.ToDouble(numericUpDownPreis.Value) < 0.1)
            {
                MessageBox.Show("Preis darf nicht 0.00 sein");
                result = false;
            }
            return result;
        }


        private void buttonAbbruch_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonSpeichern_Click(object sender, EventArgs e)
        {
            string datum="";
            if (!komplexePlausis())
            {
                // NOP
            }
            else
            {
                aktKuchen.Anbieter = textBoxAnbieter.Text;
                aktKuchen.Beschreibung = textBoxBeschreibung.Text;
                aktKuchen.Kurzkuchen = textBoxKurzName.Text;
                aktKuchen.Sorte = comboBoxSorte.SelectedIndex;

                Decimal tmp = numericUpDownAnzahl.Value;
                aktKuchen.Anzahl = Convert.ToInt32(tmp);
                tmp = numericUpDownPreis.Value;
                aktKuchen.Preis = Convert.ToDouble(tmp);
                // The picker text follows "dd.MMM.yyyy, HH:mm:ss"; replacing the comma with a
                // space lets Convert.ToDateTime parse it with the current culture, and the round
                // trip keeps only whole seconds.
                datum = dateTimePickerAbgabedatum.Text.Replace(',', ' ');
                DateTime tmpDatum = Convert.ToDateTime(datum);
                aktKuchen.Abgabedatum = tmpDatum;
                aktKuchen.Diabetikergeeignet = checkBoxDiabetikergeeignet.Checked;
                // A negative ID means this dialog created the cake; the insert's new ID goes back
                // to the host, otherwise the existing row is updated under the host's ID.
                if (kuchenBasar.AktKuchenID < 0)
                {
                    Int32 neueID = dbAssistent.insertKuchen(aktKuchen);
                    kuchenBasar.AktKuchenID = neueID;
                }
                else
                {
                    aktKuchen.Id = kuchenBasar.AktKuchenID;
                    dbAssistent.updateKuchen(aktKuchen);
                }
                Close();
            }
        }


    }
}
