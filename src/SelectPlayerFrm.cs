/*
 * Dialog that lists player names so the user can pick one. The caller sets People before the form
 * loads; on Load the list is sorted and copied into the list box, with the first entry
 * preselected. SelectedName follows the list selection, and double-clicking a name confirms it in
 * the same way as OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Golf9Card
{
	public class SelectPlayerFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ListBox lbxPlayerNames;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		ArrayList	m_alPeopleAr;
		string		m_strSelectedName;

		public SelectPlayerFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// An empty default lets Load run even if People is never assigned.
			m_alPeopleAr = new ArrayList();
			// This placeholder is returned if no name is ever selected, for example when the list
			// is empty.
			m_strSelectedName = "{notSet}";
		}

		private void SelectPlayerFrm_Load(object p_objSender, System.EventArgs p_evArgs)
		{
			lbxPlayerNames.Items.Clear();
			// ArrayList.Sort reorders the caller's own list, because People stores the reference
			// it was given. Each entry must be a string, or the foreach cast throws.
			m_alPeopleAr.Sort();
			foreach(string strName in m_alPeopleAr)
			{
				lbxPlayerNames.Items.Add(strName);
			}
			if (lbxPlayerNames.Items.Count > 0)
			{
				// Setting SelectedIndex raises SelectedIndexChanged, which records the first name
				// and enables OK.
				lbxPlayerNames.SelectedIndex = 0;
			}
		}

		public ArrayList People
		{ set { m_alPeopleAr = value; } }

		public string SelectedName
		{ get { return m_strSelectedName; } }

		private void lbxPlayerNames_SelectedIndexChanged(object p_objSender, System.EventArgs p_evArgs)
		{
			if (lbxPlayerNames.SelectedIndex != -1)
			{
				m_strSelectedName = lbxPlayerNames.Items[lbxPlayerNames.SelectedIndex].ToString();
				btnOK.Enabled = true;
			}
		}

		private void lbxPlayerNames_DoubleClick(object p_objSender, System.EventArgs p_evArgs)
		{
			if (lbxPlayerNames.SelectedIndex != -1)
			{
				m_strSelectedName = lbxPlayerNames.Items[lbxPlayerNames.SelectedIndex].ToString();
				// Double-click reuses the OK handler so the dialog closes with an OK result.
				btnOK_Click(p_objSender, p_evArgs);
			}
		}

		private void btnOK_Click(object p_objSender, System.EventArgs p_evArgs)
		{
			// The OK button's DialogResult already ends a modal ShowDialog; the double-click path
			// needs it set here, since Hide alone leaves the owner disabled under Mono.
			DialogResult = DialogResult.OK;
			Hide();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPlayerFrm));
			this.btnOK = new System.Windows.Forms.Button();
			this.lbxPlayerNames = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(205, 22);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lbxPlayerNames
			// 
			this.lbxPlayerNames.FormattingEnabled = true;
			this.lbxPlayerNames.Location = new System.Drawing.Point(12, 12);
			this.lbxPlayerNames.Name = "lbxPlayerNames";
			this.lbxPlayerNames.Size = new System.Drawing.Size(175, 82);
			this.lbxPlayerNames.TabIndex = 1;
			this.lbxPlayerNames.DoubleClick += new System.EventHandler(this.lbxPlayerNames_DoubleClick);
			this.lbxPlayerNames.SelectedIndexChanged += new System.EventHandler(this.lbxPlayerNames_SelectedIndexChanged);
			// 
			// SelectPlayerFrm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 112);
			this.Controls.Add(this.lbxPlayerNames);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectPlayerFrm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Player";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SelectPlayerFrm_Load);
			this.ResumeLayout(false);

		}
		#endregion		
	}
}
