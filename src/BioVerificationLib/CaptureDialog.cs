/*
 * Shows a fixed-size, topmost dialog with a hand picture and ten radio buttons, one per finger,
 * where a user picks an enrolled finger and a fingerprint sensor. The constructor keeps the sensor
 * handle, the context and the enrolled sub-type codes. On load, the enrollment view shows only the
 * enrolled fingers and checks a default one. Picking a sensor in the combo box starts a capture on
 * a worker thread. That thread stores its result in the shared CaptureState.status and then closes
 * the dialog through the UI thread. FingerIndex and SubType translate between sub-type codes and
 * radio-button positions 1 to 10.
 */
#pragma warning disable 1591

using System;

namespace BioVerificationLib
{
	public partial class CaptureDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.ComponentModel.ComponentResourceManager resources;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			if (this.components != null)
				this.components.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			// On the disposing path, base.Dispose still runs if disposing the components throws.
			if (disposing)
			{
				try
				{
					DisposeComponents();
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
		/// Handles the cancel capture
		/// </summary>
		protected virtual void onCancelCapture()
		{
		}


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rbFinger10 = new System.Windows.Forms.RadioButton();
			this.rbFinger9 = new System.Windows.Forms.RadioButton();
			this.rbFinger8 = new System.Windows.Forms.RadioButton();
			this.rbFinger7 = new System.Windows.Forms.RadioButton();
			this.rbFinger6 = new System.Windows.Forms.RadioButton();
			this.rbFinger5 = new System.Windows.Forms.RadioButton();
			this.rbFinger4 = new System.Windows.Forms.RadioButton();
			this.rbFinger3 = new System.Windows.Forms.RadioButton();
			this.rbFinger2 = new System.Windows.Forms.RadioButton();
			this.rbFinger1 = new System.Windows.Forms.RadioButton();
			this.resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureDialog));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbCaptureText = new System.Windows.Forms.Label();
			this.lbSensorText = new System.Windows.Forms.Label();
			this.cbScanners = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// rbFinger10
			// 
			this.rbFinger10.AutoSize = true;
			this.rbFinger10.Location = new System.Drawing.Point(177, 223);
			this.rbFinger10.Name = "rbFinger10";
			this.rbFinger10.Size = new System.Drawing.Size(14, 13);
			this.rbFinger10.TabIndex = 10;
			this.rbFinger10.TabStop = true;
			this.rbFinger10.UseVisualStyleBackColor = true;
			this.rbFinger10.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger9
			// 
			this.rbFinger9.AutoSize = true;
			this.rbFinger9.Location = new System.Drawing.Point(148, 191);
			this.rbFinger9.Name = "rbFinger9";
			this.rbFinger9.Size = new System.Drawing.Size(14, 13);
			this.rbFinger9.TabIndex = 9;
			this.rbFinger9.TabStop = true;
			this.rbFinger9.UseVisualStyleBackColor = true;
			this.rbFinger9.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger8
			// 
			this.rbFinger8.AutoSize = true;
			this.rbFinger8.Location = new System.Drawing.Point(114, 192);
			this.rbFinger8.Name = "rbFinger8";
			this.rbFinger8.Size = new System.Drawing.Size(14, 13);
			this.rbFinger8.TabIndex = 8;
			this.rbFinger8.TabStop = true;
			this.rbFinger8.UseVisualStyleBackColor = true;
			this.rbFinger8.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger7
			// 
			this.rbFinger7.AutoSize = true;
			this.rbFinger7.Location = new System.Drawing.Point(82, 204);
			this.rbFinger7.Name = "rbFinger7";
			this.rbFinger7.Size = new System.Drawing.Size(14, 13);
			this.rbFinger7.TabIndex = 7;
			this.rbFinger7.TabStop = true;
			this.rbFinger7.UseVisualStyleBackColor = true;
			this.rbFinger7.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger6
			// 
			this.rbFinger6.AutoSize = true;
			this.rbFinger6.Location = new System.Drawing.Point(72, 265);
			this.rbFinger6.Name = "rbFinger6";
			this.rbFinger6.Size = new System.Drawing.Size(14, 13);
			this.rbFinger6.TabIndex = 6;
			this.rbFinger6.TabStop = true;
			this.rbFinger6.UseVisualStyleBackColor = true;
			this.rbFinger6.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger5
			// 
			this.rbFinger5.AutoSize = true;
			this.rbFinger5.Location = new System.Drawing.Point(135, 113);
			this.rbFinger5.Name = "rbFinger5";
			this.rbFinger5.Size = new System.Drawing.Size(14, 13);
			this.rbFinger5.TabIndex = 5;
			this.rbFinger5.TabStop = true;
			this.rbFinger5.UseVisualStyleBackColor = true;
			this.rbFinger5.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger4
			// 
			this.rbFinger4.AutoSize = true;
			this.rbFinger4.Location = new System.Drawing.Point(122, 51);
			this.rbFinger4.Name = "rbFinger4";
			this.rbFinger4.Size = new System.Drawing.Size(14, 13);
			this.rbFinger4.TabIndex = 4;
			this.rbFinger4.TabStop = true;
			this.rbFinger4.UseVisualStyleBackColor = true;
			this.rbFinger4.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger3
			// 
			this.rbFinger3.AutoSize = true;
			this.rbFinger3.Location = new System.Drawing.Point(94, 38);
			this.rbFinger3.Name = "rbFinger3";
			this.rbFinger3.Size = new System.Drawing.Size(14, 13);
			this.rbFinger3.TabIndex = 3;
			this.rbFinger3.TabStop = true;
			this.rbFinger3.UseVisualStyleBackColor = true;
			this.rbFinger3.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger2
			// 
			this.rbFinger2.AutoSize = true;
			this.rbFinger2.Location = new System.Drawing.Point(62, 37);
			this.rbFinger2.Name = "rbFinger2";
			this.rbFinger2.Size = new System.Drawing.Size(14, 13);
			this.rbFinger2.TabIndex = 2;
			this.rbFinger2.TabStop = true;
			this.rbFinger2.UseVisualStyleBackColor = true;
			this.rbFinger2.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// rbFinger1
			// 
			this.rbFinger1.AutoSize = true;
			this.rbFinger1.Location = new System.Drawing.Point(28, 69);
			this.rbFinger1.Name = "rbFinger1";
			this.rbFinger1.Size = new System.Drawing.Size(14, 13);
			this.rbFinger1.TabIndex = 1;
			this.rbFinger1.TabStop = true;
			this.rbFinger1.UseVisualStyleBackColor = true;
			this.rbFinger1.CheckedChanged += new System.EventHandler(this.onFingerSelectionChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Image = ((System.Drawing.Image)(this.resources.GetObject("$this.BackgroundImage")));
			this.pictureBox1.Location = new System.Drawing.Point(28, 25);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(248, 316);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lbCaptureText
			// 
			this.lbCaptureText.Location = new System.Drawing.Point(4, 4);
			this.lbCaptureText.BackColor = System.Drawing.Color.FromArgb(194,207,228);
			this.lbCaptureText.Name = "lbCaptureText";
			this.lbCaptureText.Size = new System.Drawing.Size(220, 30);
			this.lbCaptureText.TabIndex = 0;
			this.lbCaptureText.ForeColor = System.Drawing.Color.Black;
			this.lbCaptureText.Text = "[Choose an enrolled fingerprint]";
			this.lbCaptureText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbSensorText
			// 
			this.lbSensorText.Location = new System.Drawing.Point(2, 342);
			this.lbSensorText.BackColor = System.Drawing.Color.FromArgb(194,207,228);
			this.lbSensorText.Name = "lbCaptureText";
			this.lbSensorText.Size = new System.Drawing.Size(50, 30);
			this.lbSensorText.TabIndex = 0;
			this.lbSensorText.ForeColor = System.Drawing.Color.Black;
			this.lbSensorText.Text = "Sensors:";
			this.lbSensorText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbScanners
			//
			this.cbScanners.FormattingEnabled = true;
			this.cbScanners.Location = new System.Drawing.Point(50, 345);
			this.cbScanners.Name = "cbScanners";
			this.cbScanners.Size = new System.Drawing.Size(175, 21);
			this.cbScanners.TabIndex = 0;
			this.cbScanners.SelectedIndexChanged += new System.EventHandler(this.onScannerSelectionChanged);		
			// 
			// CaptureForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(230, 370);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.BackColor = System.Drawing.Color.FromArgb(194,207, 228);
			this.Controls.Add(this.lbSensorText);
			this.Controls.Add(this.lbCaptureText);
			this.Controls.Add(this.cbScanners);
			this.Controls.Add(this.rbFinger10);
			this.Controls.Add(this.rbFinger9);
			this.Controls.Add(this.rbFinger8);
			this.Controls.Add(this.rbFinger7);
			this.Controls.Add(this.rbFinger6);
			this.Controls.Add(this.rbFinger5);
			this.Controls.Add(this.rbFinger4);
			this.Controls.Add(this.rbFinger3);
			this.Controls.Add(this.rbFinger2);
			this.Controls.Add(this.rbFinger1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CaptureForm";
			this.Text = "Fingerprint Capture";
			this.Load += new System.EventHandler(this.onCaptureDialogLoad);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.TopMost = true;

		}
		private System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.ComboBox cbScanners;
		#endregion

		/// <summary>
		/// Sub-type code of the checked finger, written by onFingerSelectionChanged; it stays 0
		/// until a finger is checked.
		/// </summary>
		private byte _selectedEnrollment;
		private System.Windows.Forms.RadioButton rbFinger10;
		private System.Windows.Forms.RadioButton rbFinger9;
		private System.Windows.Forms.RadioButton rbFinger8;
		private System.Windows.Forms.RadioButton rbFinger7;
		private System.Windows.Forms.RadioButton rbFinger6;
		private System.Windows.Forms.RadioButton rbFinger5;
		private System.Windows.Forms.RadioButton rbFinger4;
		private System.Windows.Forms.RadioButton rbFinger3;
		private System.Windows.Forms.RadioButton rbFinger2;
		private System.Windows.Forms.RadioButton rbFinger1;
		private System.Windows.Forms.Label lbCaptureText;
		private System.Windows.Forms.Label lbSensorText;
		private bool is1to1Selected;

		private uint scHandle;
		private uint scContext;		
		/// <summary>
		/// Starts as an empty array so that HasFinger and the view loops work when nothing was
		/// enrolled.
		/// </summary>
		private byte[] fingerprintsEnrolled = new byte[0];
		private byte defaultFingerprintSelected;

		/// <summary>
		/// nUnit is the sensor index of the latest requested capture, and nCapturedUnit is the
		/// index whose capture last finished; -1 matches no combo index, so nothing closes before a
		/// capture ends.
		/// </summary>
		private int nUnit = 0;
		private int nCapturedUnit = -1;

		private delegate void CloseCaptureDialogCallback();
		private void StartCapture(int index)
		{
			System.Threading.Thread captureThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CaptureThread));

			// Set before the thread starts so that CloseCaptureDialog compares the finished unit
			// against the latest request.
			nUnit = index;

			captureThread.Start(index);
		}

		private void CloseCaptureDialog()
		{
			// This runs on the capture thread, so the close is marshalled to the UI thread with
			// Invoke; the IsDisposed check skips a dialog that is already gone.
			if (this.InvokeRequired)
			{
				CloseCaptureDialogCallback closeCaptureDialog = new CloseCaptureDialogCallback(CloseCaptureDialog);
				if (!IsDisposed)
					this.Invoke(closeCaptureDialog);
			}
			else
			{
				// Only the capture for the currently chosen sensor closes the dialog. If sensor 0
				// is chosen, then sensor 1, and sensor 0 finishes, nCapturedUnit is 0 against
				// nUnit 1, so the dialog stays open.
				if (nCapturedUnit == nUnit)
					Close();
			}
		}

		private void CaptureThread(object index)
		{
			int unit = (int)index;
			// Blocks this worker thread, not the UI, until the capture returns; callers read the
			// status through GetCaptureStatus.
			CaptureState.status = FingerprintSensors.Capture(scHandle, scContext, unit);
			nCapturedUnit = unit;
			CloseCaptureDialog();
		}

		private void onCaptureDialogLoad(object sender, EventArgs e)
		{
			// No capture starts here: it starts when a sensor is chosen.
			is1to1Selected = Perform1to1Matching();
			SetEnrollmentView(fingerprintsEnrolled, defaultFingerprintSelected);
		}

		private void onFingerSelectionChanged(object sender, EventArgs e)
		{
			// Radio buttons in one container are exclusive, so at most one is checked. This
			// handler fires for the button losing its check as well as the one gaining it, and
			// each time it reads the state from whichever button is checked.
			for (int i = 1; i <= 10; i++)
			{
				if (FingerRB(i).Checked)
				{
					_selectedEnrollment = SubType(i);
					if (!String.IsNullOrEmpty(_prompt))
					{
						// The names stand in the order of the sub-type codes 0x01..0x0A.
						String[] fingerNames = { _right_thumb, _right_index, _right_middle, _right_ring, _right_little,
												 _left_thumb, _left_index, _left_middle, _left_ring, _left_little };
						// Sub-type 0x02, for example, picks fingerNames[1]. The label only changes
						// once SetPromptText has given a non-empty prompt.
						SetCaptureText(_prompt + " " + fingerNames[_selectedEnrollment - 1]);
					}
				}
			}
		}

		private void onScannerSelectionChanged(object sender, EventArgs e)
		{
			// A capture started before is superseded by the one on the newly chosen sensor.
			onCancelCapture();
			// SelectedIndex becomes the unit number passed to the capture and later compared on
			// close.
			StartCapture(cbScanners.SelectedIndex);
		}

		public CaptureDialog(uint scHandle, uint scContext, byte[] enrolledFingerprints, byte defaultFingerprint)
		{
			try
			{
				// With null or empty input the fields keep their defaults, and the views show no
				// enrolled finger.
				if (!(enrolledFingerprints == null || enrolledFingerprints.Length == 0))
				{
					this.scHandle = scHandle;
					this.scContext = scContext;
					fingerprintsEnrolled = enrolledFingerprints;
					defaultFingerprintSelected = defaultFingerprint;
				}
				InitializeComponent();
			}
			catch
			{
				// A failure while building the controls disposes the partly built form before the
				// exception goes on to the caller.
				Dispose();
				throw;
			}
		}
		/// <summary>
		/// Maps positions 1 to 10 to their radio buttons; any other position, such as the 0 that
		/// FingerIndex returns for an unknown code, gives null.
		/// </summary>
		private System.Windows.Forms.RadioButton FingerRB(int index)
		{
			switch (index)
			{
				case 1:
					return rbFinger1;
				case 2:
					return rbFinger2;
				case 3:
					return rbFinger3;
				case 4:
					return rbFinger4;
				case 5:
					return rbFinger5;
				case 6:
					return rbFinger6;
				case 7:
					return rbFinger7;
				case 8:
					return rbFinger8;
				case 9:
					return rbFinger9;
				case 10:
					return rbFinger10;
			}
			return null;
		}
		/// <summary>
		/// Inverse of SubType: codes 0x06 to 0x0A go to positions 5 down to 1, and 0x01 to 0x05 go
		/// to positions 6 to 10. For example, 0x07 gives 4 and 0x02 gives 7; other codes give 0.
		/// </summary>
		private static int FingerIndex(byte subType)
		{
			switch (subType)
			{
				case 0x06:
					return 5;
				case 0x07:
					return 4;
				case 0x08:
					return 3;
				case 0x09:
					return 2;
				case 0x0A:
					return 1;
				case 0x01:
					return 6;
				case 0x02:
					return 7;
				case 0x03:
					return 8;
				case 0x04:
					return 9;
				case 0x05:
					return 10;
			}
			return 0;
		}
		/// <summary>
		/// Position 1 gives 0x0A and position 6 gives 0x01; positions outside 1 to 10 give 0.
		/// </summary>
		private static byte SubType(int index)
		{
			switch (index)
			{
				case 1:
					return 0x0A;
				case 2:
					return 0x09;
				case 3:
					return 0x08;
				case 4:
					return 0x07;
				case 5:
					return 0x06;
				case 6:
					return 0x01;
				case 7:
					return 0x02;
				case 8:
					return 0x03;
				case 9:
					return 0x04;
				case 10:
					return 0x05;
			}
			return 0;
		}

		bool HasFinger(byte subType)
		{
			bool hasFinger = false;
			// Scans the whole array, so duplicate entries don't change the result.
			for (int i = 0; i < fingerprintsEnrolled.Length; i++)
			{
				if (fingerprintsEnrolled[i] == subType)
				{
					hasFinger = true;
				}
			}
			return hasFinger;
		}

		public void SetEnrollmentView(byte[] enrolledFingerprints, byte defaultFingerprint)
		{
			// Null or empty input leaves the current fields and view untouched.
			if(enrolledFingerprints == null || enrolledFingerprints.Length == 0)
			{
				return;
			}
			fingerprintsEnrolled = enrolledFingerprints;
			defaultFingerprintSelected = defaultFingerprint;

			// is1to1Selected is only set in the load handler, so calling this before the form
			// loads draws the 1:N view.
			if (is1to1Selected)
			{
				Show1to1MatchingView();
			}
			else
			{
				Show1toNMatchingView();
			}
		}

		public void Show1to1MatchingView()
		{
			// Hides every finger so that only the enrolled ones reappear below.
			for (int i = 0; i < 10; i++)
			{
				FingerRB(i+1).Visible = false;
			}
			bool hasRightIndex = false;
			bool hasLeftIndex = false;
			System.Windows.Forms.RadioButton rb;
			if (fingerprintsEnrolled != null)
			{
				for (int i = 0; i < fingerprintsEnrolled.Length; i++)
				{
					rb = FingerRB(FingerIndex(fingerprintsEnrolled[i]));
					if (rb != null)
					{
						rb.Visible = true;
						rb.Checked = false;
						// Once code 0x02 or 0x07 has been seen, both flags are frozen, so the
						// first of the two in array order wins. With {0x07, 0x02}, hasLeftIndex is
						// set on the first entry and the second is skipped.
						if (hasRightIndex)
							continue;
						if (hasLeftIndex)
							continue;
						hasRightIndex = (fingerprintsEnrolled[i] == 0x02);
						hasLeftIndex = (fingerprintsEnrolled[i] == 0x07 && (!hasRightIndex));
					}
				}
			}
			// Setting Checked raises CheckedChanged, which updates _selectedEnrollment and the
			// prompt text.
			if (HasFinger(defaultFingerprintSelected))
			{
				FingerRB(FingerIndex(defaultFingerprintSelected)).Checked = true;
			}
			else
			{
				// At most one flag is true, so this checks one of the two buttons, and the false
				// assignment leaves the other unchecked.
				FingerRB(FingerIndex(0x02)).Checked = hasRightIndex;
				FingerRB(FingerIndex(0x07)).Checked = hasLeftIndex;
				if (!hasRightIndex && !hasLeftIndex && fingerprintsEnrolled.Length > 0)
				{
					// Only reached when neither 0x02 nor 0x07 is enrolled and the default is not
					// enrolled; the first entry is checked, and none when no finger is enrolled. An
					// unknown first code makes FingerRB return null here.
					FingerRB(FingerIndex(fingerprintsEnrolled[0])).Checked = true;
				}
			}
			// Reloading the image from resources drops ellipses drawn onto the shared image by
			// Show1toNMatchingView; the image it replaces is disposed.
			System.Drawing.Image oldImage = pictureBox1.Image;
			pictureBox1.Image = ((System.Drawing.Image)(this.resources.GetObject("$this.BackgroundImage")));
			oldImage.Dispose();
			pictureBox1.Invalidate();
			pictureBox1.Update();
		}
		public void Show1toNMatchingView()
		{
			for (int i = 0; i < 10; i++)
			{
				FingerRB(i+1).Visible = false;
			}
			// Draws straight onto the image held by the picture box, in image pixel coordinates.
			// Ellipses therefore add up on every call until Show1to1MatchingView reloads the
			// image.
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(pictureBox1.Image);
			System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Green, 1.90f);
			for (int i = 0; i < fingerprintsEnrolled.Length; i++)
			{
				// Codes that FingerIndex maps to 0 match no case and get no ellipse.
				switch (FingerIndex(fingerprintsEnrolled[i]))
				{
					case 1:
						g.DrawEllipse(p, 3, 45, 16, 16);
						break;
					case 2:
						g.DrawEllipse(p, 23, 20, 16, 16);
						break;
					case 3:
						g.DrawEllipse(p, 45, 20, 16, 16);
						break;
					case 4:
						g.DrawEllipse(p, 66, 30, 16, 16);
						break;
					case 5:
						g.DrawEllipse(p, 74, 80, 16, 16);
						break;
					case 6:
						g.DrawEllipse(p, 34, 200, 16, 16);
						break;
					case 7:
						g.DrawEllipse(p, 45, 152, 16, 16);
						break;
					case 8:
						g.DrawEllipse(p, 65, 142, 16, 16);
						break;
					case 9:
						g.DrawEllipse(p, 87, 142, 16, 16);
						break;
					case 10:
						g.DrawEllipse(p, 108, 167, 16, 16);
						break;
				}
			}
			p.Dispose();
			g.Dispose();
			// Invalidate followed by Update repaints at once, so the new ellipses show without
			// waiting for the message loop.
			pictureBox1.Invalidate();
			pictureBox1.Update();
		}

		public void SetCaptureDialogTitle(string title)
		{
			// A null or empty title keeps the current caption.
			if (!String.IsNullOrEmpty(title))
			{
				Text = title;
			}
		}

		public byte SelectedEnrollment()
		{
			return _selectedEnrollment;
		}

		/// <summary>
		/// This function is used to perform a 1:1 matching operation. Use 
		/// <see cref="SelectedEnrollment"/> to get the index of the Enrollment
		/// the match is performed with.
		/// </summary>
		/// <returns></returns>
		public bool Perform1to1Matching()
		{
			// Always true, so the load handler always picks the 1:1 view.
			return true;
		}

		public void SetCaptureText(String text)
		{
			lbCaptureText.Text = text;
		}

		public uint GetCaptureStatus()
		{
			// Reads the shared status last written by a capture thread.
			return CaptureState.status;
		}

		public void SetPromptText(String text, String right_thumb, String right_index,
								  String right_middle, String right_ring, String right_little,
								  String left_thumb, String left_index, String left_middle,
								  String left_ring, String left_little)
		{
			// onFingerSelectionChanged reads the names in sub-type order, so right_thumb pairs
			// with 0x01 and left_little pairs with 0x0A.
			_prompt = text;
			_right_thumb = right_thumb;
			_right_index = right_index;
			_right_middle = right_middle;
			_right_ring = right_ring;
			_right_little = right_little;
			_left_thumb = left_thumb;
			_left_index = left_index;
			_left_middle = left_middle;
			_left_ring = left_ring;
			_left_little = left_little;
		}

		private string _prompt;
		private string _right_thumb;
		private string _right_index;
		private string _right_middle;
		private string _right_ring;
		private string _right_little;
		private string _left_thumb;
		private string _left_index;
		private string _left_middle;
		private string _left_ring;
		private string _left_little;
	}
}

#pragma warning restore 1591
