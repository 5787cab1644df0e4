/*
 * Edits one guest record in a dialog. The constructor reads the current guest ID from the
 * IKuchenBasar host. It loads that guest through DBAssistent, or starts a blank Gast when the ID
 * is negative, and copies its fields into the controls. Saving first runs komplexePlausis, then
 * writes the controls back into the same Gast object. It either inserts that object and stores the
 * returned ID on the host, or updates it under the host's ID. Both buttons close the form, but a
 * failed check leaves it open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KuchenBasar
{
    public class GaesteWerte : Form
    {
        /// <summary>
        /// Shared with the caller: its AktGaesteID decides new versus existing both when the form
        /// opens and when it saves, and it receives the new ID after an insert.
        /// </summary>
        private IKuchenBasar kuchenBasar;
        private DBAssistent dbAssistent;
        private Gast aktGast;
        private Button buttonSpeichern;
        private Button buttonAbbruch;
        private TextBox textBoxName;
        private TextBox textBoxVorname;
        private TextBox textBoxKurzname;
        private TextBox textBoxTelefon;
        private ComboBox comboBoxEinrichtung;
        private Label labelName;
        private Label labelVorname;
        private Label labelKurzname;
        private Label labelEinrichtung;
        private Label labelTelefon;
        private System.ComponentModel.Container components = null;

        public GaesteWerte()
        {
        }

        public GaesteWerte(IKuchenBasar kuchenBasarForm, DBAssistent dbAssistentForm)
        {
            // Stays false until every step has succeeded; if any line throws, the finally block
            // disposes the half-built form before the exception propagates.
            bool fertig = false;
            try
            {
                InitializeComponent();
                kuchenBasar = kuchenBasarForm;
                dbAssistent = dbAssistentForm;
                if (kuchenBasar.AktGaesteID < 0)
                {
                    aktGast = new Gast(-1, "", "", "neuer Gast", 0, "");
                }
                else
                {
                    aktGast = dbAssistent.getGaeste(kuchenBasar.AktGaesteID);
                }
                textBoxName.Text = aktGast.Gastname;
                textBoxVorname.Text = aktGast.Vorname;
                textBoxKurzname.Text = aktGast.Kurzname;
                textBoxTelefon.Text = aktGast.Telefon;

                // The list must be bound before SelectedIndex is set, because the stored
                // Einrichtung is a position in this list; a new guest starts at position 0.
                comboBoxEinrichtung.DataSource = dbAssistent.getEinrichtungenList();
                comboBoxEinrichtung.SelectedIndex = aktGast.Einrichtung;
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
                // The finally block makes sure the base form is disposed even if disposing the
                // components throws.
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

        private void InitializeComponent()
        {
            this.buttonSpeichern = new System.Windows.Forms.Button();
            this.buttonAbbruch = new System.Windows.Forms.Button();
            this.labelTelefon = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxVorname = new System.Windows.Forms.TextBox();
            this.textBoxKurzname = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelVorname = new System.Windows.Forms.Label();
            this.labelKurzname = new System.Windows.Forms.Label();
            this.labelEinrichtung = new System.Windows.Forms.Label();
            this.textBoxTelefon = new System.Windows.Forms.TextBox();
            this.comboBoxEinrichtung = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonSpeichern
            // 
            this.buttonSpeichern.Location = new System.Drawing.Point(540, 59);
            this.buttonSpeichern.Name = "buttonSpeichern";
            this.buttonSpeichern.Size = new System.Drawing.Size(165, 43);
            this.buttonSpeichern.TabIndex = 0;
            this.buttonSpeichern.Text = "Speichern";
            this.buttonSpeichern.UseVisualStyleBackColor = true;
            this.buttonSpeichern.Click += new System.EventHandler(this.buttonSpeichern_Click);
            // 
            // buttonAbbruch
            // 
            this.buttonAbbruch.Location = new System.Drawing.Point(540, 264);
            this.buttonAbbruch.Name = "buttonAbbruch";
            this.buttonAbbruch.Size = new System.Drawing.Size(165, 40);
            this.buttonAbbruch.TabIndex = 1;
            this.buttonAbbruch.Text = "Abbruch";
            this.buttonAbbruch.UseVisualStyleBackColor = true;
            this.buttonAbbruch.Click += new System.EventHandler(this.buttonAbbruch_Click);
            // 
            // labelTelefon
            // 
            this.labelTelefon.AutoSize = true;
            this.labelTelefon.Location = new System.Drawing.Point(62, 283);
            this.labelTelefon.Name = "labelTelefon";
            this.labelTelefon.Size = new System.Drawing.Size(43, 13);
            this.labelTelefon.TabIndex = 5;
            this.labelTelefon.Text = "Telefon";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(164, 31);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(203, 20);
            this.textBoxName.TabIndex = 6;
            // 
            // textBoxVorname
            // 
            this.textBoxVorname.Location = new System.Drawing.Point(165, 100);
            this.textBoxVorname.Name = "textBoxVorname";
            this.textBoxVorname.Size = new System.Drawing.Size(202, 20);
            this.textBoxVorname.TabIndex = 7;
            // 
            // textBoxKurzname
            // 
            this.textBoxKurzname.Location = new System.Drawing.Point(164, 160);
            this.textBoxKurzname.Name = "textBoxKurzname";
            this.textBoxKurzname.Size = new System.Drawing.Size(201, 20);
            this.textBoxKurzname.TabIndex = 8;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(70, 34);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 10;
            this.labelName.Text = "Name";
            // 
            // labelVorname
            // 
            this.labelVorname.AutoSize = true;
            this.labelVorname.Location = new System.Drawing.Point(56, 103);
            this.labelVorname.Name = "labelVorname";
            this.labelVorname.Size = new System.Drawing.Size(49, 13);
            this.labelVorname.TabIndex = 11;
            this.labelVorname.Text = "Vorname";
            // 
            // labelKurzname
            // 
            this.labelKurzname.AutoSize = true;
            this.labelKurzname.Location = new System.Drawing.Point(51, 167);
            this.labelKurzname.Name = "labelKurzname";
            this.labelKurzname.Size = new System.Drawing.Size(54, 13);
            this.labelKurzname.TabIndex = 12;
            this.labelKurzname.Text = "Kurzname";
            // 
            // labelEinrichtung
            // 
            this.labelEinrichtung.AutoSize = true;
            this.labelEinrichtung.Location = new System.Drawing.Point(45, 226);
            this.labelEinrichtung.Name = "labelEinrichtung";
            this.labelEinrichtung.Size = new System.Drawing.Size(60, 13);
            this.labelEinrichtung.TabIndex = 13;
            this.labelEinrichtung.Text = "Einrichtung";
            // 
            // textBoxTelefon
            // 
            this.textBoxTelefon.Location = new System.Drawing.Point(166, 280);
            this.textBoxTelefon.Name = "textBoxTelefon";
            this.textBoxTelefon.Size = new System.Drawing.Size(201, 20);
            this.textBoxTelefon.TabIndex = 14;
            // 
            // comboBoxEinrichtung
            // 
            this.comboBoxEinrichtung.FormattingEnabled = true;
            this.comboBoxEinrichtung.Location = new System.Drawing.Point(164, 218);
            this.comboBoxEinrichtung.Name = "comboBoxEinrichtung";
            this.comboBoxEinrichtung.Size = new System.Drawing.Size(203, 21);
            this.comboBoxEinrichtung.TabIndex = 15;
            // 
            // GaesteWerte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(806, 357);
            this.Controls.Add(this.comboBoxEinrichtung);
            this.Controls.Add(this.textBoxTelefon);
            this.Controls.Add(this.labelEinrichtung);
            this.Controls.Add(this.labelKurzname);
            this.Controls.Add(this.labelVorname);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxKurzname);
            this.Controls.Add(this.textBoxVorname);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelTelefon);
            this.Controls.Add(this.buttonAbbruch);
            this.Controls.Add(this.buttonSpeichern);
            this.Name = "GaesteWerte";
            this.Text = "GästeWerte";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

     

        private bool komplexePlausis()
        {
            bool result = true;

            // The checks stop at the first failure, so each click shows at most one message.
            // Position 0 of the Einrichtung list is rejected, so a new guest must pick a later
            // entry before saving.
            if (textBoxName.Text.Length == 0)
            {
                MessageBox.Show("Name muß gefüllt werden");
                result = false;
            }
            else if (textBoxKurzname.Text.Length == 0)
            {
                MessageBox.Show("Kurzname muß gefüllt werden");
                result = false;
            }
            else if (comboBoxEinrichtung.SelectedIndex <= 0)
            {
                MessageBox.Show("keine gültige Einrichtung");
                result = false;
            }
            return result;
        }

      

        private void buttonAbbruch_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Aktionsmethode, die aufgerufen wird, wenn der Anwender den Button Speichern anklickt.
        /// - Daten sichern
        /// - Fenster schließen
        /// </summary>
        private void buttonSpeichern_Click(object sender, EventArgs e)
        {
            if (!komplexePlausis())
            {
                // NOP
            }
            else
            {
                aktGast.Gastname = textBoxName.Text;
                aktGast.Vorname = textBoxVorname.Text;
                aktGast.Kurzname = textBoxKurzname.Text;
                aktGast.Telefon = textBoxTelefon.Text;
                aktGast.Einrichtung = comboBoxEinrichtung.SelectedIndex;
                // A negative ID marks a guest created in this dialog; the ID returned by
                // insertGaeste is handed back to the host, so the caller can find the new row.
                if (kuchenBasar.AktGaesteID < 0)
                {
                    Int32 neueID = dbAssistent.insertGaeste(aktGast);
                    kuchenBasar.AktGaesteID = neueID;
                }
                else
                {
                    aktGast.Id = kuchenBasar.AktGaesteID;
                    dbAssistent.updateGaeste(aktGast);
                }
                Close();
            }
        }
    }
}
