/*
 * Dialog for choosing how many hands to play: 9, 18, or a custom count from 1 to 72 in a spin box
 * that starts at 4. The caller may preset NumberOfHandsToPlay and reads it back after the dialog
 * closes through OK or Cancel. The getter rereads the controls every time, and the setter maps a
 * value onto them.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Golf9Card
{
    public class NumberHandsFrm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb9Hands;
        private System.Windows.Forms.NumericUpDown nudNbrHands;
        private System.Windows.Forms.RadioButton rbNbrHands;
        private System.Windows.Forms.RadioButton rb18Hands;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;
		private int m_nNumberOfHandsToPlay = 9;

		public NumberHandsFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public int NumberOfHandsToPlay
		{
			get
			{
				// The result is recomputed from the radio buttons on each read, so the field only
				// mirrors the last read or write.
				if( rb18Hands.Checked )
				{
					m_nNumberOfHandsToPlay = 18;
				}
				else if( rb9Hands.Checked )
				{
					m_nNumberOfHandsToPlay = 9;
				}
				else // custom
				{
					m_nNumberOfHandsToPlay = (int)nudNbrHands.Value;
				}
				return( m_nNumberOfHandsToPlay );
			}
			set
			{
				m_nNumberOfHandsToPlay = value;
				if( 18 == value )
				{
					rb18Hands.Checked = true;
				}
				else if( 9 == value )
				{
					rb9Hands.Checked = true;
				}
				else
				{
					rbNbrHands.Checked = true;
					// Any value other than 9 or 18 must fall within the spin box's range of 1 to
					// 72, or NumericUpDown throws ArgumentOutOfRangeException.
					nudNbrHands.Value = value;
				}
			}
		}

		private void nudNbrHands_ValueChanged(object p_objSender, System.EventArgs p_evArgs)
		{
			// Touching the spin box selects the custom option, so the getter returns the spin box
			// value without a separate click.
			rbNbrHands.Checked = true;
		}
        
        #region Windows Form Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberHandsFrm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb9Hands = new System.Windows.Forms.RadioButton();
            this.nudNbrHands = new System.Windows.Forms.NumericUpDown();
            this.rbNbrHands = new System.Windows.Forms.RadioButton();
            this.rb18Hands = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNbrHands)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.rb9Hands);
            this.groupBox1.Controls.Add(this.nudNbrHands);
            this.groupBox1.Controls.Add(this.rbNbrHands);
            this.groupBox1.Controls.Add(this.rb18Hands);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(335, 112);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Number of Hands to Play";
            // 
            // rb9Hands
            // 
            this.rb9Hands.Checked = true;
            this.rb9Hands.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rb9Hands.Location = new System.Drawing.Point(16, 24);
            this.rb9Hands.Name = "rb9Hands";
            this.rb9Hands.Size = new System.Drawing.Size(104, 24);
            this.rb9Hands.TabIndex = 3;
            this.rb9Hands.TabStop = true;
            this.rb9Hands.Text = "9 Hands";
            // 
            // nudNbrHands
            // 
            this.nudNbrHands.Location = new System.Drawing.Point(272, 48);
            this.nudNbrHands.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.nudNbrHands.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNbrHands.Name = "nudNbrHands";
            this.nudNbrHands.Size = new System.Drawing.Size(48, 21);
            this.nudNbrHands.TabIndex = 6;
            this.nudNbrHands.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNbrHands.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudNbrHands.ValueChanged += new System.EventHandler(this.nudNbrHands_ValueChanged);
            // 
            // rbNbrHands
            // 
            this.rbNbrHands.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbNbrHands.Location = new System.Drawing.Point(160, 40);
            this.rbNbrHands.Name = "rbNbrHands";
            this.rbNbrHands.Size = new System.Drawing.Size(96, 32);
            this.rbNbrHands.TabIndex = 5;
            this.rbNbrHands.Text = "Custom Number of hands";
            this.rbNbrHands.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rb18Hands
            // 
            this.rb18Hands.Location = new System.Drawing.Point(16, 64);
            this.rb18Hands.Name = "rb18Hands";
            this.rb18Hands.Size = new System.Drawing.Size(104, 24);
            this.rb18Hands.TabIndex = 4;
            this.rb18Hands.Text = "18 Hands";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(190, 133);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(271, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // NumberHandsFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(358, 168);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumberHandsFrm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Play how many Hands?";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudNbrHands)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
