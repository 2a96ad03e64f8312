namespace WirtualnaDrukarka.GUI
{
    partial class DocumentPreviewForm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentPreviewForm));
            this.fullDocumentPreview = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // fullDocumentPreview
            // 
            this.fullDocumentPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fullDocumentPreview.Location = new System.Drawing.Point(0, 0);
            this.fullDocumentPreview.Name = "fullDocumentPreview";
            this.fullDocumentPreview.Size = new System.Drawing.Size(441, 531);
            this.fullDocumentPreview.TabIndex = 0;
            // 
            // DocumentPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 531);
            this.Controls.Add(this.fullDocumentPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "DocumentPreviewForm";
            this.ShowInTaskbar = false;
            this.Text = "Podgląd dokumentu";
            this.Load += new System.EventHandler(this.DocumentPreviewForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser fullDocumentPreview;
    }
}
