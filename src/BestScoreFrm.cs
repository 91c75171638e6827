/*
 * Fills a details list view from a game history, one row per game, lowest winning total first. The
 * sort works on a copy of the history's games, so the caller's list keeps its own order. OK and
 * reset both close the dialog with DialogResult.OK, so the caller reads IsResetRequested
 * afterwards to tell them apart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Golf9Card
{
	/// <summary>
	/// Lists the finished games of the history, lowest winning total first. The reset button asks
	/// the caller to clear the history.
	/// </summary>
	public class BestScoreFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvBestScores;
		private System.Windows.Forms.ColumnHeader chDate;
		private System.Windows.Forms.ColumnHeader chPlayers;
		private System.Windows.Forms.ColumnHeader chHands;
		private System.Windows.Forms.ColumnHeader chWinner;
		private System.Windows.Forms.ColumnHeader chWinningScore;
		private System.Windows.Forms.ColumnHeader chLosingScore;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnReset;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// False until the reset button is pressed, and never cleared afterwards.
		/// </summary>
		private bool m_bIsResetRequested;

		public BestScoreFrm(GameScoreList p_gslGameHistory)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// best (lowest) winning total first
			List<GameScore> lstGames = new List<GameScore>(p_gslGameHistory.GameScores);
			// List.Sort is not stable, so games with equal winning totals may appear in either
			// order; totals 25 and 8 list the 8 first.
			lstGames.Sort((gsLhs, gsRhs) => gsLhs.WinningScore.CompareTo(gsRhs.WinningScore));

			foreach (GameScore gsGame in lstGames)
			{
				// Cell order must match the six column headers: short date and time, players,
				// hands, winner, winning total, losing total.
				lvBestScores.Items.Add(new ListViewItem(new string[] {
					gsGame.GameStartTime.ToString("g"), gsGame.Players, gsGame.HandCount.ToString(),
					gsGame.WinningPlayerName, gsGame.WinningScore.ToString(), gsGame.LosingScore.ToString() }));
			}
		}

		// the user asked to clear the game history
		public bool IsResetRequested
		{
			get
			{
				return m_bIsResetRequested;
			}
		}

		private void btnReset_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			m_bIsResetRequested = true;
			// Setting DialogResult on a modal dialog closes it, so a reset ends exactly like OK
			// and only the flag marks it.
			DialogResult = DialogResult.OK;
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
			this.lvBestScores = new System.Windows.Forms.ListView();
			this.chDate = new System.Windows.Forms.ColumnHeader();
			this.chPlayers = new System.Windows.Forms.ColumnHeader();
			this.chHands = new System.Windows.Forms.ColumnHeader();
			this.chWinner = new System.Windows.Forms.ColumnHeader();
			this.chWinningScore = new System.Windows.Forms.ColumnHeader();
			this.chLosingScore = new System.Windows.Forms.ColumnHeader();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvBestScores
			// 
			this.lvBestScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDate,
            this.chPlayers,
            this.chHands,
            this.chWinner,
            this.chWinningScore,
            this.chLosingScore});
			this.lvBestScores.FullRowSelect = true;
			this.lvBestScores.Location = new System.Drawing.Point(12, 12);
			this.lvBestScores.Name = "lvBestScores";
			this.lvBestScores.Size = new System.Drawing.Size(560, 240);
			this.lvBestScores.TabIndex = 0;
			this.lvBestScores.View = System.Windows.Forms.View.Details;
			// 
			// chDate
			// 
			this.chDate.Text = "Date";
			this.chDate.Width = 110;
			// 
			// chPlayers
			// 
			this.chPlayers.Text = "Players";
			this.chPlayers.Width = 170;
			// 
			// chHands
			// 
			this.chHands.Text = "Hands";
			this.chHands.Width = 50;
			// 
			// chWinner
			// 
			this.chWinner.Text = "Winner";
			this.chWinner.Width = 100;
			// 
			// chWinningScore
			// 
			this.chWinningScore.Text = "Winning";
			this.chWinningScore.Width = 60;
			// 
			// chLosingScore
			// 
			this.chLosingScore.Text = "Losing";
			this.chLosingScore.Width = 60;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(497, 264);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(12, 264);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(140, 23);
			this.btnReset.TabIndex = 2;
			this.btnReset.Text = "Reset Game History";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// BestScoreFrm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(584, 299);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lvBestScores);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BestScoreFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Best Scores";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
