using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Golf9Card
{
	/// <summary>
	/// Modeless log window that shows the computer player's reasoning, one line per message.
	/// </summary>
	public class ShowThinkingFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox tbxLog;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Raised when the user closes the window from its frame; the window is only hidden.
		/// </summary>
		public event EventHandler FormHidden;

		public ShowThinkingFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		// append a line to the log
		public String Message
		{
			set
			{
				tbxLog.AppendText(value.Replace("\n", Environment.NewLine));
			}
		}

		// closing from the frame only hides the log, so it keeps its lines
		private void ShowThinkingFrm_FormClosing(Object p_objSender, FormClosingEventArgs p_fceArgs)
		{
			if (p_fceArgs.CloseReason == CloseReason.UserClosing)
			{
				p_fceArgs.Cancel = true;
				Hide();
				if (FormHidden != null)
				{
					FormHidden(this, EventArgs.Empty);
				}
			}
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
			this.tbxLog = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// tbxLog
			// 
			this.tbxLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbxLog.Multiline = true;
			this.tbxLog.Name = "tbxLog";
			this.tbxLog.ReadOnly = true;
			this.tbxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbxLog.TabIndex = 0;
			this.tbxLog.WordWrap = false;
			// 
			// ShowThinkingFrm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(320, 600);
			this.Controls.Add(this.tbxLog);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ShowThinkingFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Computer Thinking";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowThinkingFrm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
