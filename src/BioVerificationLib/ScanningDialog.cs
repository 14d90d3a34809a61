/*
 * Shows a small fixed-size fingerprint capture form with a scanning image, a prompt and the
 * scanner name followed by a period. In 1-to-1 matching mode the prompt names the given finger;
 * otherwise it asks for any enrolled finger. The constructor builds every control through
 * InitializeComponent, and Dispose also releases the optional component container.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BioVerificationLib
{
    public class ScanningDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox scanning;

        protected System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label fingertoscantext;
        private System.Windows.Forms.Label scannernametext;

        public ScanningDialog(
            string fingerType,
            string scannerName,
            bool b1to1MatchingMode)
        {
            try
            {
                //
                // Required for Win Form Designer support
                //
                InitializeComponent(fingerType, scannerName, b1to1MatchingMode);				
            }
            catch
            {
                // If building the controls throws, the partly built form is released and the
                // original exception is rethrown with its stack intact.
                base.Dispose(true);
                throw;
            }			
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    // The null check lets disposal go ahead when no component container was
                    // assigned.
                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // The finally block makes base disposal run even when disposing the container
                    // throws.
                    base.Dispose( disposing );
                }
            }
            else
            {
                base.Dispose( disposing );
            }
        }

        #region Windows Form Designer generated code	

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent(
            string fingerType,
            string scannerName,
            bool b1to1MatchingMode)
        {					
			System.ComponentModel.ComponentResourceManager resourceManager = 
                new System.ComponentModel.ComponentResourceManager(typeof(ScanningDialog));
			this.scanning =  
                new System.Windows.Forms.PictureBox();
			this.fingertoscantext =  
                new System.Windows.Forms.Label();
			this.scannernametext =  
                new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.scanning)).BeginInit();
			this.SuspendLayout();
			this.scanning.Image =
			(System.Drawing.Image)resourceManager.GetObject("scanning.Image");

			this.scanning.Location =  
                new System.Drawing.Point(- 1, - 2);
			this.scanning.Name =  
                "scanning";
			this.scanning.Size =  
                new System.Drawing.Size(89, 84);
			this.scanning.TabIndex =  
                0;
			this.scanning.TabStop =  
                false;
			
			this.fingertoscantext.AutoSize =  
                true;
			this.fingertoscantext.Location =  
                new System.Drawing.Point(106, 21);
			this.fingertoscantext.Name =  
                "fingertoscantext";
			this.fingertoscantext.Size =  
                new System.Drawing.Size(35, 13);
			this.fingertoscantext.TabIndex =  
                0;
			this.fingertoscantext.TextAlign =  
                System.Drawing.ContentAlignment.MiddleCenter;
            if (b1to1MatchingMode)
            {
                this.fingertoscantext.Text = "Place " + fingerType + " on scanner ";
            }
            else 
            {
                this.fingertoscantext.Text = "Place an enrolled finger on scanner ";
            }
			
			this.scannernametext.AutoSize =  
                true;
			this.scannernametext.Location =  
                new System.Drawing.Point(150, 41);
			this.scannernametext.Name =  
                "scannernametext";
			this.scannernametext.Size =  
                new System.Drawing.Size(25, 13);
			this.scannernametext.TabIndex =  
                1;
			this.scannernametext.TextAlign =  
                System.Drawing.ContentAlignment.MiddleCenter;
            this.scannernametext.Text = scannerName + ".";


			this.BackColor =  
                System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize =  
                new System.Drawing.Size(350, 80);
			this.Controls.Add(this.fingertoscantext);
			this.Controls.Add(this.scannernametext);
			this.Controls.Add(this.scanning);
			this.HelpButton =  
                true;
			this.MaximizeBox =  
                false;
			this.MinimizeBox =  
                false;
			this.Name =  
                "ScanningDialog";
			this.Text =  
                "Fingerprint Capture";
			((System.ComponentModel.ISupportInitialize)(this.scanning)).EndInit();
			CenterToParent();
			this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
    }
}
