namespace PdfEditer
{
    partial class FrmReg
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReg));
			this.txtKey = new System.Windows.Forms.TextBox();
			this.btnCheck = new System.Windows.Forms.Button();
			this.lblAssistenza = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtKey
			// 
			this.txtKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtKey.Location = new System.Drawing.Point(65, 29);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(220, 23);
			this.txtKey.TabIndex = 0;
			this.txtKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnCheck
			// 
			this.btnCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCheck.Location = new System.Drawing.Point(122, 58);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(93, 28);
			this.btnCheck.TabIndex = 1;
			this.btnCheck.Text = "Registra";
			this.btnCheck.UseVisualStyleBackColor = true;
			this.btnCheck.Click += new System.EventHandler(this.txtKey_TextChanged);
			// 
			// lblAssistenza
			// 
			this.lblAssistenza.BackColor = System.Drawing.Color.Transparent;
			this.lblAssistenza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAssistenza.Location = new System.Drawing.Point(12, 9);
			this.lblAssistenza.Name = "lblAssistenza";
			this.lblAssistenza.Size = new System.Drawing.Size(322, 16);
			this.lblAssistenza.TabIndex = 2;
			this.lblAssistenza.Text = "Assistenza";
			this.lblAssistenza.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// FrmReg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(346, 100);
			this.Controls.Add(this.lblAssistenza);
			this.Controls.Add(this.btnCheck);
			this.Controls.Add(this.txtKey);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmReg";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Registrazione prodotto";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Label lblAssistenza;
    }
}
