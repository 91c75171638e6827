/*
 * Shows a read-only scorecard for one game. A front-nine grid lists hands 1 to 9 with a subtotal,
 * and a back-nine grid lists hands 10 to 18 with a subtotal and the game total. The constructor
 * reads the GameScore once, so the form is a snapshot and later scores need a new form. Hands past
 * HandCount show "-", while hands within it but not yet scored show 0, because GameScore.HandScore
 * returns 0 for them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Golf9Card
{
	public class ScoreCardFrm : Form
	{
		private readonly GameScore m_gsScores;
		private System.ComponentModel.IContainer components;

		private Label label2;
		private Label label1;
		private Label lblHandsPlayed;
		private Label lblDateTime;
		private ListView lvBack9;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader13;
		private ColumnHeader columnHeader14;
		private ColumnHeader columnHeader15;
		private ColumnHeader columnHeader16;
		private ColumnHeader columnHeader17;
		private ColumnHeader columnHeader18;
		private ColumnHeader columnHeader19;
		private ColumnHeader columnHeader23;
		private ColumnHeader columnHeader20;
		private ColumnHeader columnHeader21;
		private ListView lvFront9;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader22;
		private ColumnHeader columnHeader10;

		public ScoreCardFrm(GameScore p_gsHandScoresSoFar)
		{
			InitializeComponent();

			m_gsScores = p_gsHandScoresSoFar;

            lblDateTime.Text = System.String.Format("Game Started: {0}", m_gsScores.GameStartTime);
		    // Pluralises the label: 1 gives "Playing 1 hand", and 9 gives "Playing 9 hands".
		    string strSuffix = (m_gsScores.HandCount == 1) ? "" : "s";
            lblHandsPlayed.Text = System.String.Format("Playing {0} hand{1}", m_gsScores.HandCount, strSuffix);

			ListViewItem handScoresP1Lvi = new ListViewItem( m_gsScores.Player1Name );
			ListViewItem handScoresP2Lvi = new ListViewItem( m_gsScores.Player2Name );

			int nFront9ScoreP1 = 0;
			int nFront9ScoreP2 = 0;

			// The loop counts from 1 to match the column headings; hand i reads index i - 1.
			for (int i=1; i<=9; i++)
			{
				if (i <= m_gsScores.HandCount)
				{
					int nScore = m_gsScores.HandScore(i-1,GameScore.PlayerId.PLAYER_1);
					nFront9ScoreP1 += nScore;
					handScoresP1Lvi.SubItems.Add( nScore.ToString() );
					
					nScore = m_gsScores.HandScore(i-1,GameScore.PlayerId.PLAYER_2);
					nFront9ScoreP2 += nScore;
					handScoresP2Lvi.SubItems.Add( nScore.ToString() );
				}
				else
				{
					handScoresP1Lvi.SubItems.Add("-");
					handScoresP2Lvi.SubItems.Add("-");
				}
			}

			// The subtotal follows the nine hand cells, matching the 11 columns: Player, nine
			// hands, Front Nine.
			handScoresP1Lvi.SubItems.Add(nFront9ScoreP1.ToString());
			handScoresP2Lvi.SubItems.Add(nFront9ScoreP2.ToString());

			lvFront9.Items.AddRange(
				new ListViewItem[]{ handScoresP1Lvi, handScoresP2Lvi });

            ListViewItem back9Player1 = new ListViewItem(m_gsScores.Player1Name);
            ListViewItem back9Player2 = new ListViewItem(m_gsScores.Player2Name);

			int nBack9ScoreP1 = 0;
			int nBack9ScoreP2 = 0;

			// Example: HandCount 12 fills hands 10 to 12 and puts "-" in the other six cells;
			// hands past 18 are never shown.
			for (int i=10; i<=18; i++)
			{
				if (i <= m_gsScores.HandCount)
				{
					int nScore = m_gsScores.HandScore(i-1,GameScore.PlayerId.PLAYER_1);
					nBack9ScoreP1 += nScore;
					back9Player1.SubItems.Add( nScore.ToString() );
					
					nScore = m_gsScores.HandScore(i-1,GameScore.PlayerId.PLAYER_2);
					nBack9ScoreP2 += nScore;
					back9Player2.SubItems.Add( nScore.ToString() );
				}
				else
				{
					back9Player1.SubItems.Add("-");
					back9Player2.SubItems.Add("-");
				}
			}

			back9Player1.SubItems.Add(nBack9ScoreP1.ToString());
			back9Player2.SubItems.Add(nBack9ScoreP2.ToString());
			// The Total column adds both halves, so it covers only the first 18 hands.
			back9Player1.SubItems.Add((nFront9ScoreP1 + nBack9ScoreP1).ToString());
			back9Player2.SubItems.Add((nFront9ScoreP2 + nBack9ScoreP2).ToString());

			lvBack9.Items.AddRange(
				new ListViewItem[]{ back9Player1, back9Player2 });
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScoreCardFrm));
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblHandsPlayed = new System.Windows.Forms.Label();
			this.lblDateTime = new System.Windows.Forms.Label();
			this.lvBack9 = new System.Windows.Forms.ListView();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.lvFront9 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(24, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 11;
			this.label2.Text = "Front Nine Hands";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(24, 143);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Back Nine Hands";
			// 
			// lblHandsPlayed
			// 
			this.lblHandsPlayed.Location = new System.Drawing.Point(12, 15);
			this.lblHandsPlayed.Name = "lblHandsPlayed";
			this.lblHandsPlayed.Size = new System.Drawing.Size(248, 16);
			this.lblHandsPlayed.TabIndex = 9;
			this.lblHandsPlayed.Text = "{nbr hands}";
			// 
			// lblDateTime
			// 
			this.lblDateTime.Location = new System.Drawing.Point(348, 15);
			this.lblDateTime.Name = "lblDateTime";
			this.lblDateTime.Size = new System.Drawing.Size(304, 16);
			this.lblDateTime.TabIndex = 8;
			this.lblDateTime.Text = "{date/time}";
			this.lblDateTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lvBack9
			// 
			this.lvBack9.CausesValidation = false;
			this.lvBack9.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                      this.columnHeader11,
                                                                                      this.columnHeader12,
                                                                                      this.columnHeader13,
                                                                                      this.columnHeader14,
                                                                                      this.columnHeader15,
                                                                                      this.columnHeader16,
                                                                                      this.columnHeader17,
                                                                                      this.columnHeader18,
                                                                                      this.columnHeader19,
                                                                                      this.columnHeader23,
                                                                                      this.columnHeader20,
                                                                                      this.columnHeader21});
			this.lvBack9.Enabled = false;
			this.lvBack9.FullRowSelect = true;
			this.lvBack9.GridLines = true;
			this.lvBack9.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvBack9.LabelWrap = false;
			this.lvBack9.Location = new System.Drawing.Point(8, 162);
			this.lvBack9.MultiSelect = false;
			this.lvBack9.Name = "lvBack9";
			this.lvBack9.Scrollable = false;
			this.lvBack9.Size = new System.Drawing.Size(648, 62);
			this.lvBack9.TabIndex = 7;
			this.lvBack9.UseCompatibleStateImageBehavior = false;
			this.lvBack9.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Player";
			this.columnHeader11.Width = 150;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "10th";
			this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader12.Width = 40;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "11th";
			this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader13.Width = 40;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "12th";
			this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader14.Width = 40;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "13th";
			this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader15.Width = 40;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "14th";
			this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader16.Width = 40;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "15th";
			this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader17.Width = 40;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "16th";
			this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader18.Width = 40;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "17th";
			this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader19.Width = 40;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "18th";
			this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader23.Width = 40;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "Back Nine";
			this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader20.Width = 70;
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "Total";
			this.columnHeader21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader21.Width = 71;
			// 
			// lvFront9
			// 
			this.lvFront9.AutoArrange = false;
			this.lvFront9.CausesValidation = false;
			this.lvFront9.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.columnHeader1,
                                                                                       this.columnHeader2,
                                                                                       this.columnHeader3,
                                                                                       this.columnHeader4,
                                                                                       this.columnHeader5,
                                                                                       this.columnHeader6,
                                                                                       this.columnHeader7,
                                                                                       this.columnHeader8,
                                                                                       this.columnHeader9,
                                                                                       this.columnHeader22,
                                                                                       this.columnHeader10});
			this.lvFront9.Enabled = false;
			this.lvFront9.FullRowSelect = true;
			this.lvFront9.GridLines = true;
			this.lvFront9.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvFront9.LabelWrap = false;
			this.lvFront9.Location = new System.Drawing.Point(8, 66);
			this.lvFront9.MultiSelect = false;
			this.lvFront9.Name = "lvFront9";
			this.lvFront9.Scrollable = false;
			this.lvFront9.Size = new System.Drawing.Size(576, 62);
			this.lvFront9.TabIndex = 6;
			this.lvFront9.UseCompatibleStateImageBehavior = false;
			this.lvFront9.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Player";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "1st";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader2.Width = 40;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "2nd";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader3.Width = 40;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "3rd";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader4.Width = 40;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "4th";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader5.Width = 40;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "5th";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader6.Width = 40;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "6th";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader7.Width = 40;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "7th";
			this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader8.Width = 40;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "8th";
			this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader9.Width = 40;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "9th";
			this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader22.Width = 40;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Front Nine";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader10.Width = 64;
			// 
			// ScoreCardFrm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(664, 264);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblHandsPlayed);
			this.Controls.Add(this.lblDateTime);
			this.Controls.Add(this.lvBack9);
			this.Controls.Add(this.lvFront9);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScoreCardFrm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Current Game Score";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
