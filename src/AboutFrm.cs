/*
 * Shows an about box with a fixed product title and the version read from
 * Application.ProductVersion at construction; OK, which is also the accept button for Enter,
 * closes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Golf9Card
{
	/// <summary>
	/// Shows the program's name and version.
	/// </summary>
	public class AboutFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Stays null because InitializeComponent adds nothing to it, so Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AboutFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Set after InitializeComponent because the label only exists from then on, and the
			// designer leaves its text empty.
			lblVersion.Text = "Version " + Application.ProductVersion;
		}

		private void btnOK_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			Close();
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
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProduct.Location = new System.Drawing.Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(236, 24);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.Text = "9-Card Golf";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(12, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(236, 16);
			this.lblVersion.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(173, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// AboutFrm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(260, 107);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProduct);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutFrm";
			this.ShowInTaskbar = false;
			this.Text = "About 9-Card Golf";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
