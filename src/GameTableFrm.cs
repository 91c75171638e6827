/*
 * Runs the main window of a nine-card golf game in which a human plays against a computer player:
 * it draws both 3x3 layouts and the stock and discard piles, and turns mouse clicks into game
 * moves. A GamePhase value moves the human's turn through flipping three cards, drawing, placing
 * and, if needed, choosing a discard, and then hands control to the computer player inside
 * ComputerTakesTurn. The Board object holds the cards; the form reads and writes it through shadow
 * properties and repaints after each move. Scores for each hand go to a GameScore, and finished
 * games go to a score history that is stored as XML in the user's local application data folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using Golf9Card.Cards;
using Microsoft.Win32;

namespace Golf9Card
{
	/// <summary>
	/// Summary description for GameTableFrm.
	/// </summary>
	public class GameTableFrm : System.Windows.Forms.Form
	{
		#region our STATICs

		// APP Constants
		private const String STR_APP_NAME = "9CardGolf";
		/// <summary>
		/// Together with STR_APP_NAME, this names the sub-folder created under both user data
		/// folders and the registry key path searched for the install directory.
		/// </summary>
		private const String STR_COMP_NAME = "IxneNix";

		/// <summary>
		/// Card (row, col) of a layout is drawn at X = 9 + col*80, Y = 6 + row*100, so card (2, 1)
		/// has its top-left corner at (89, 206) inside its panel.
		/// </summary>
		private const int N_OFFSET_X = 9;					// left offset of each card (pixel) relative to panel
		private const int N_OFFSET_Y = 6;					// top offset of each card (pixel) relative to panel
		/// <summary>
		/// CARD_WIDTH and CARD_HEIGHT are the grid pitch for drawing and for hit-testing, so
		/// changing them moves both the cards and the areas that take clicks.
		/// </summary>
		private const int CARD_HEIGHT = 100; 				// well, technically its 98 
		private const int CARD_WIDTH = 80;					// well, technically its 78
		/// <summary>
		/// The stock card is drawn at (5, 24) inside panelPilesArea, which leaves room above it for
		/// the stock count box at y 8.
		/// </summary>
		private const int STOCK_OFFSET_X = 5;
		private const int STOCK_OFFSET_Y = 24;
		/// <summary>
		/// The discard card sits exactly one CARD_HEIGHT below the stock (24 + 100 = 124), and its
		/// count box is at y 224.
		/// </summary>
		private const int DISCARD_OFFSET_X = 5;
		private const int DISCARD_OFFSET_Y = 124;
		private System.ComponentModel.IContainer components;
		#endregion

		#region our Game TABLE / Layout related DATA

		// NOTE: If you change the physical specification of the groupBoxes, you must also
		// change the #define so that the cards below will be placed correctly !
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.StatusStrip statusBar;
		private System.Windows.Forms.Panel CardTablePanel;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem miFileNewGame;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem miFileOpen;
		private System.Windows.Forms.ToolStripMenuItem miFileSave;
		private System.Windows.Forms.ToolStripMenuItem miFileSaveAs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuEdit;
		private System.Windows.Forms.ToolStripMenuItem miEditPreferences;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem miHelpGameRules;
		private System.Windows.Forms.ToolStripMenuItem miHelpShowThinking;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem miHelpAbout;
		private System.Windows.Forms.ToolStripMenuItem miFileGameScores;
		private System.Windows.Forms.ToolStripMenuItem miFileBestScores;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem miFileExit;
		private System.Windows.Forms.ToolStripStatusLabel sbStatus;
		private System.Windows.Forms.GroupBox gbxHumanLayout;
		private System.Windows.Forms.GroupBox gbxDiscardArea;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Panel panelHumanPlayerLayout;
		private System.Windows.Forms.GroupBox gbxCompLayout;
		private System.Windows.Forms.Panel panelCompPlayerLayout;
		private System.Windows.Forms.Panel panelPilesArea;
		private System.Windows.Forms.TextBox CardsInDiscardCt;
		private System.Windows.Forms.TextBox CardsInStockCt;
		private Button btnDealHand;
		private Button btnShowCards;
		private ToolStripStatusLabel sbHands;
		private ToolStripStatusLabel sbHumanScore;
		private ToolStripStatusLabel sbHumanTotal;
		private ToolStripStatusLabel sbCompScore;
		private ToolStripStatusLabel sbCompTotal;
		private ToolStripStatusLabel sbMode;
		private Panel panelLayoutCardInPlay;
		private Panel panelCardInPlay;

		#endregion

		// Gotta have options
		private readonly Options m_oOptions;
		// Log logging dialog
		private readonly ShowThinkingFrm m_dlgThinkingLog;

		// Game History
		private string m_strFileSpec;
		/// <summary>
		/// Drawing helper shared by every Paint handler; each handler brackets its drawing with
		/// Begin on the paint Graphics and End in a finally block.
		/// </summary>
		private readonly Card m_cdCardLibrary;
		private readonly GameScoreList m_gslGameHistory;
		private readonly String m_strGameHistoryFileSpec;
		/// <summary>
		/// Scorecard for the game in progress. It is created by miFileNewGame_Click, and
		/// miFileGameScores only becomes enabled at that point.
		/// </summary>
		private GameScore m_gsGameScore;

		// Make board
		private readonly Board m_bdBoard;
		/// <summary>
		/// Takes the same options and board by reference, so its moves change the cards this form
		/// paints.
		/// </summary>
		private readonly Player m_plyrCompPlayer;
		/// <summary>
		/// Position of the face-down card taken out of the human layout while the player chooses
		/// which card to discard; both in-play click handlers write their card back to this
		/// position.
		/// </summary>
		private int m_nLastRow;
		private int m_nLastCol;

		// Persistent directories
		private readonly String m_strAppDataDir;
		private readonly String m_strLocalAppDataDir;
		private readonly String m_strInstallDir;

		// Status of the game
		private enum GamePhase
		{
			/// <summary>
			/// A human turn goes from PLAYER_DRAWS_CARD to PLAYER_PLACES_CARD and, if a face-down
			/// card is turned, to PLAYER_DISCARDS_CARD; the LAST variants mean the opponent has
			/// turned up all nine cards, and ending in one of them ends the hand.
			/// </summary>
			NOT_IN_PROGRESS = 0,
			TURN_OVER_INITAL_CARDS = 1,
			PLAYER_DRAWS_CARD = 2,
			PLAYER_PLACES_CARD = 3,
			PLAYER_DISCARDS_CARD = 4, // like PLAYER_PLACES_CARD (but draws NOT from discard) 
			PLAYER_DRAWS_LAST_CARD = 5,
			PLAYER_PLACES_LAST_CARD = 6,
			PLAYER_DISCARDS_LAST_CARD = 7,
			COMPUTER_TAKES_TURN = 8,
			COMPUTER_LAST_TURN = 9,
			ENDED = 10
		};

		/// <summary>
		/// Only written through CurrGamePhase, so the mode label in the status bar stays in step
		/// with it.
		/// </summary>
		private GamePhase m_gpCurrGamePhase;
		private int m_nCurrHumanScore;
		private int m_nCurrComputerScore;
		private int m_nTotalHandsInGame;
		/// <summary>
		/// Kept as CurrentHandNumber - 1 whenever CurrentHandNumber is set.
		/// </summary>
		private int m_nNbrHandsPlayed;
		private int m_nCurrentHandNbr;


		#region Dispose stuff

		/// <summary>
		/// Disposes the designer's component container, which owns the tool tip.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		// NOTE: The following procedures are required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GameTableFrm));
			this.mainMenu = new MenuStrip();
			this.menuFile = new ToolStripMenuItem();
			this.miFileNewGame = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.miFileOpen = new ToolStripMenuItem();
			this.miFileSave = new ToolStripMenuItem();
			this.miFileSaveAs = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.miFileGameScores = new ToolStripMenuItem();
			this.miFileBestScores = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.miFileExit = new ToolStripMenuItem();
			this.menuEdit = new ToolStripMenuItem();
			this.miEditPreferences = new ToolStripMenuItem();
			this.menuHelp = new ToolStripMenuItem();
			this.miHelpGameRules = new ToolStripMenuItem();
			this.miHelpShowThinking = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.miHelpAbout = new ToolStripMenuItem();
			this.statusBar = new StatusStrip();
			this.sbStatus = new ToolStripStatusLabel();
			this.sbHands = new ToolStripStatusLabel();
			this.sbHumanScore = new ToolStripStatusLabel();
			this.sbHumanTotal = new ToolStripStatusLabel();
			this.sbCompScore = new ToolStripStatusLabel();
			this.sbCompTotal = new ToolStripStatusLabel();
			this.sbMode = new ToolStripStatusLabel();
			this.CardTablePanel = new Panel();
			this.btnShowCards = new Button();
			this.btnDealHand = new Button();
			this.panelLayoutCardInPlay = new Panel();
			this.panelCardInPlay = new Panel();
			this.gbxCompLayout = new GroupBox();
			this.panelCompPlayerLayout = new Panel();
			this.panelPilesArea = new Panel();
			this.CardsInDiscardCt = new TextBox();
			this.CardsInStockCt = new TextBox();
			this.gbxHumanLayout = new GroupBox();
			this.panelHumanPlayerLayout = new Panel();
			this.gbxDiscardArea = new GroupBox();
			this.toolTip = new ToolTip(this.components);
			this.mainMenu.SuspendLayout();
			this.statusBar.SuspendLayout();
			this.CardTablePanel.SuspendLayout();
			this.gbxCompLayout.SuspendLayout();
			this.panelPilesArea.SuspendLayout();
			this.gbxHumanLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuHelp});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(632, 24);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "mainMenu";
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.miFileNewGame,
            this.toolStripSeparator1,
            this.miFileOpen,
            this.miFileSave,
            this.miFileSaveAs,
            this.toolStripSeparator2,
            this.miFileGameScores,
            this.miFileBestScores,
            this.toolStripSeparator3,
            this.miFileExit});
			this.menuFile.Name = "menuFile";
			this.menuFile.Size = new System.Drawing.Size(37, 20);
			this.menuFile.Text = "&File";
			// 
			// miFileNewGame
			// 
			this.miFileNewGame.Name = "miFileNewGame";
			this.miFileNewGame.Size = new System.Drawing.Size(151, 22);
			this.miFileNewGame.Text = "&New Game...";
			this.miFileNewGame.Click += new System.EventHandler(this.miFileNewGame_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
			// 
			// miFileOpen
			// 
			this.miFileOpen.Enabled = false;
			this.miFileOpen.Name = "miFileOpen";
			this.miFileOpen.Size = new System.Drawing.Size(151, 22);
			this.miFileOpen.Text = "&Open...";
			this.miFileOpen.Click += new System.EventHandler(this.miFileOpen_Click);
			// 
			// miFileSave
			// 
			this.miFileSave.Enabled = false;
			this.miFileSave.Name = "miFileSave";
			this.miFileSave.Size = new System.Drawing.Size(151, 22);
			this.miFileSave.Text = "&Save";
			this.miFileSave.Click += new System.EventHandler(this.miFileSave_Click);
			// 
			// miFileSaveAs
			// 
			this.miFileSaveAs.Enabled = false;
			this.miFileSaveAs.Name = "miFileSaveAs";
			this.miFileSaveAs.Size = new System.Drawing.Size(151, 22);
			this.miFileSaveAs.Text = "Save &As...";
			this.miFileSaveAs.Click += new System.EventHandler(this.miFileSaveAs_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(148, 6);
			// 
			// miFileGameScores
			// 
			this.miFileGameScores.Enabled = false;
			this.miFileGameScores.Name = "miFileGameScores";
			this.miFileGameScores.Size = new System.Drawing.Size(151, 22);
			this.miFileGameScores.Text = "&Game Scores...";
			this.miFileGameScores.Click += new System.EventHandler(this.miFileGameScores_Click);
			// 
			// miFileBestScores
			// 
			this.miFileBestScores.Name = "miFileBestScores";
			this.miFileBestScores.Size = new System.Drawing.Size(151, 22);
			this.miFileBestScores.Text = "&Best Scores...";
			this.miFileBestScores.Click += new System.EventHandler(this.miFileBestScores_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(148, 6);
			// 
			// miFileExit
			// 
			this.miFileExit.Name = "miFileExit";
			this.miFileExit.Size = new System.Drawing.Size(151, 22);
			this.miFileExit.Text = "E&xit";
			this.miFileExit.Click += new System.EventHandler(this.miFileExit_Click);
			// 
			// menuEdit
			// 
			this.menuEdit.DropDownItems.AddRange(new ToolStripItem[] {
            this.miEditPreferences});
			this.menuEdit.Name = "menuEdit";
			this.menuEdit.Size = new System.Drawing.Size(39, 20);
			this.menuEdit.Text = "&Edit";
			// 
			// miEditPreferences
			// 
			this.miEditPreferences.Name = "miEditPreferences";
			this.miEditPreferences.Size = new System.Drawing.Size(144, 22);
			this.miEditPreferences.Text = "&Preferences...";
			this.miEditPreferences.Click += new System.EventHandler(this.miEditPreferences_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.miHelpGameRules,
            this.miHelpShowThinking,
            this.toolStripSeparator4,
            this.miHelpAbout});
			this.menuHelp.Name = "menuHelp";
			this.menuHelp.Size = new System.Drawing.Size(44, 20);
			this.menuHelp.Text = "&Help";
			// 
			// miHelpGameRules
			// 
			this.miHelpGameRules.Name = "miHelpGameRules";
			this.miHelpGameRules.Size = new System.Drawing.Size(162, 22);
			this.miHelpGameRules.Text = "Game &Rules...";
			this.miHelpGameRules.Click += new System.EventHandler(this.miHelpGameRules_Click);
			// 
			// miHelpShowThinking
			// 
			this.miHelpShowThinking.Name = "miHelpShowThinking";
			this.miHelpShowThinking.Size = new System.Drawing.Size(162, 22);
			this.miHelpShowThinking.Text = "Show &Thinking...";
			this.miHelpShowThinking.Click += new System.EventHandler(this.miHelpShowThinking_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(159, 6);
			// 
			// miHelpAbout
			// 
			this.miHelpAbout.Name = "miHelpAbout";
			this.miHelpAbout.Size = new System.Drawing.Size(162, 22);
			this.miHelpAbout.Text = "&About...";
			this.miHelpAbout.Click += new System.EventHandler(this.miHelpAbout_Click);
			// 
			// statusBar
			// 
			this.statusBar.Items.AddRange(new ToolStripItem[] {
            this.sbStatus,
            this.sbHands,
            this.sbHumanScore,
            this.sbHumanTotal,
            this.sbCompScore,
            this.sbCompTotal,
            this.sbMode});
			this.statusBar.Location = new System.Drawing.Point(0, 590);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(632, 22);
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = 1;
			this.statusBar.Text = "statusBar";
			// 
			// sbStatus
			// 
			this.sbStatus.AutoSize = false;
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(296, 17);
			this.sbStatus.Spring = true;
			this.sbStatus.Text = "{gameStatus}";
			this.sbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sbHands
			// 
			this.sbHands.AutoSize = false;
			this.sbHands.Name = "sbHands";
			this.sbHands.Size = new System.Drawing.Size(50, 17);
			this.sbHands.Text = "{hands}";
			// 
			// sbHumanScore
			// 
			this.sbHumanScore.AutoSize = false;
			this.sbHumanScore.Name = "sbHumanScore";
			this.sbHumanScore.Size = new System.Drawing.Size(56, 17);
			this.sbHumanScore.Text = "{human}";
			this.sbHumanScore.ToolTipText = "Player\'s Hand Score";
			// 
			// sbHumanTotal
			// 
			this.sbHumanTotal.AutoSize = false;
			this.sbHumanTotal.Name = "sbHumanTotal";
			this.sbHumanTotal.Size = new System.Drawing.Size(33, 17);
			this.sbHumanTotal.Text = "100";
			this.sbHumanTotal.ToolTipText = "Player Total Score";
			// 
			// sbCompScore
			// 
			this.sbCompScore.AutoSize = false;
			this.sbCompScore.Name = "sbCompScore";
			this.sbCompScore.Size = new System.Drawing.Size(49, 17);
			this.sbCompScore.Text = "{comp}";
			this.sbCompScore.ToolTipText = "Computer\'s Hand Score";
			// 
			// sbCompTotal
			// 
			this.sbCompTotal.AutoSize = false;
			this.sbCompTotal.Name = "sbCompTotal";
			this.sbCompTotal.Size = new System.Drawing.Size(33, 17);
			this.sbCompTotal.Text = "100";
			this.sbCompTotal.ToolTipText = "Computer Total Score";
			// 
			// sbMode
			// 
			this.sbMode.AutoSize = false;
			this.sbMode.Name = "sbMode";
			this.sbMode.Size = new System.Drawing.Size(100, 17);
			this.sbMode.Text = "{mode}";
			// 
			// CardTablePanel
			// 
			this.CardTablePanel.BackColor = System.Drawing.Color.Green;
			this.CardTablePanel.Controls.Add(this.btnShowCards);
			this.CardTablePanel.Controls.Add(this.btnDealHand);
			this.CardTablePanel.Controls.Add(this.panelLayoutCardInPlay);
			this.CardTablePanel.Controls.Add(this.panelCardInPlay);
			this.CardTablePanel.Controls.Add(this.gbxCompLayout);
			this.CardTablePanel.Controls.Add(this.panelPilesArea);
			this.CardTablePanel.Controls.Add(this.gbxHumanLayout);
			this.CardTablePanel.Controls.Add(this.gbxDiscardArea);
			this.CardTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CardTablePanel.Location = new System.Drawing.Point(0, 24);
			this.CardTablePanel.Name = "CardTablePanel";
			this.CardTablePanel.Size = new System.Drawing.Size(632, 566);
			this.CardTablePanel.TabIndex = 2;
			this.CardTablePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.CardTablePanel_Paint);
			this.CardTablePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CardTablePanel_MouseDown);
			// 
			// btnShowCards
			// 
			this.btnShowCards.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnShowCards.Location = new System.Drawing.Point(280, 39);
			this.btnShowCards.Name = "btnShowCards";
			this.btnShowCards.Size = new System.Drawing.Size(80, 23);
			this.btnShowCards.TabIndex = 9;
			this.btnShowCards.Text = "ShowCards";
			this.btnShowCards.Visible = false;
			this.btnShowCards.Click += new System.EventHandler(this.btnShowCards_Click);
			// 
			// btnDealHand
			// 
			this.btnDealHand.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDealHand.Location = new System.Drawing.Point(280, 80);
			this.btnDealHand.Name = "btnDealHand";
			this.btnDealHand.Size = new System.Drawing.Size(80, 23);
			this.btnDealHand.TabIndex = 10;
			this.btnDealHand.Text = "Deal Hand...";
			this.btnDealHand.Visible = false;
			this.btnDealHand.Click += new System.EventHandler(this.btnDealHand_Click);
			// 
			// panelLayoutCardInPlay
			// 
			this.panelLayoutCardInPlay.Location = new System.Drawing.Point(147, 66);
			this.panelLayoutCardInPlay.Name = "panelLayoutCardInPlay";
			this.panelLayoutCardInPlay.Size = new System.Drawing.Size(82, 102);
			this.panelLayoutCardInPlay.TabIndex = 13;
			this.panelLayoutCardInPlay.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLayoutCardInPlay_Paint);
			this.panelLayoutCardInPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelLayoutCardInPlay_MouseDown);
			// 
			// panelCardInPlay
			// 
			this.panelCardInPlay.Location = new System.Drawing.Point(42, 66);
			this.panelCardInPlay.Name = "panelCardInPlay";
			this.panelCardInPlay.Size = new System.Drawing.Size(82, 102);
			this.panelCardInPlay.TabIndex = 0;
			this.panelCardInPlay.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCardInPlay_Paint);
			this.panelCardInPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCardInPlay_MouseDown);
			// 
			// gbxCompLayout
			// 
			this.gbxCompLayout.CausesValidation = false;
			this.gbxCompLayout.Controls.Add(this.panelCompPlayerLayout);
			this.gbxCompLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbxCompLayout.ForeColor = System.Drawing.Color.Lime;
			this.gbxCompLayout.Location = new System.Drawing.Point(368, 8);
			this.gbxCompLayout.Name = "gbxCompLayout";
			this.gbxCompLayout.Size = new System.Drawing.Size(264, 336);
			this.gbxCompLayout.TabIndex = 12;
			this.gbxCompLayout.TabStop = false;
			this.gbxCompLayout.Text = "Computer Player";
			// 
			// panelCompPlayerLayout
			// 
			this.panelCompPlayerLayout.BackColor = System.Drawing.Color.Green;
			this.panelCompPlayerLayout.CausesValidation = false;
			this.panelCompPlayerLayout.Location = new System.Drawing.Point(8, 16);
			this.panelCompPlayerLayout.Name = "panelCompPlayerLayout";
			this.panelCompPlayerLayout.Size = new System.Drawing.Size(250, 310);
			this.panelCompPlayerLayout.TabIndex = 1;
			this.panelCompPlayerLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCompPlayerLayout_Paint);
			// 
			// panelPilesArea
			// 
			this.panelPilesArea.BackColor = System.Drawing.Color.Green;
			this.panelPilesArea.Controls.Add(this.CardsInDiscardCt);
			this.panelPilesArea.Controls.Add(this.CardsInStockCt);
			this.panelPilesArea.Location = new System.Drawing.Point(280, 168);
			this.panelPilesArea.Name = "panelPilesArea";
			this.panelPilesArea.Size = new System.Drawing.Size(80, 248);
			this.panelPilesArea.TabIndex = 11;
			this.panelPilesArea.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPilesArea_Paint);
			this.panelPilesArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelPilesArea_MouseDown);
			// 
			// CardsInDiscardCt
			// 
			this.CardsInDiscardCt.BackColor = System.Drawing.Color.Green;
			this.CardsInDiscardCt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CardsInDiscardCt.CausesValidation = false;
			this.CardsInDiscardCt.Cursor = System.Windows.Forms.Cursors.Default;
			this.CardsInDiscardCt.Enabled = false;
			this.CardsInDiscardCt.ForeColor = System.Drawing.Color.Chartreuse;
			this.CardsInDiscardCt.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.CardsInDiscardCt.Location = new System.Drawing.Point(8, 224);
			this.CardsInDiscardCt.MaxLength = 5;
			this.CardsInDiscardCt.Name = "CardsInDiscardCt";
			this.CardsInDiscardCt.ReadOnly = true;
			this.CardsInDiscardCt.Size = new System.Drawing.Size(64, 13);
			this.CardsInDiscardCt.TabIndex = 1;
			this.CardsInDiscardCt.TabStop = false;
			this.CardsInDiscardCt.Text = "0";
			this.CardsInDiscardCt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CardsInDiscardCt.WordWrap = false;
			// 
			// CardsInStockCt
			// 
			this.CardsInStockCt.BackColor = System.Drawing.Color.Green;
			this.CardsInStockCt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CardsInStockCt.CausesValidation = false;
			this.CardsInStockCt.Cursor = System.Windows.Forms.Cursors.Default;
			this.CardsInStockCt.Enabled = false;
			this.CardsInStockCt.ForeColor = System.Drawing.Color.Chartreuse;
			this.CardsInStockCt.Location = new System.Drawing.Point(8, 8);
			this.CardsInStockCt.MaxLength = 5;
			this.CardsInStockCt.Name = "CardsInStockCt";
			this.CardsInStockCt.ReadOnly = true;
			this.CardsInStockCt.Size = new System.Drawing.Size(64, 13);
			this.CardsInStockCt.TabIndex = 0;
			this.CardsInStockCt.TabStop = false;
			this.CardsInStockCt.Text = "0";
			this.CardsInStockCt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CardsInStockCt.WordWrap = false;
			// 
			// gbxHumanLayout
			// 
			this.gbxHumanLayout.Controls.Add(this.panelHumanPlayerLayout);
			this.gbxHumanLayout.ForeColor = System.Drawing.Color.Lime;
			this.gbxHumanLayout.Location = new System.Drawing.Point(8, 224);
			this.gbxHumanLayout.Name = "gbxHumanLayout";
			this.gbxHumanLayout.Size = new System.Drawing.Size(264, 336);
			this.gbxHumanLayout.TabIndex = 0;
			this.gbxHumanLayout.TabStop = false;
			this.gbxHumanLayout.Text = "Human Player";
			this.toolTip.SetToolTip(this.gbxHumanLayout, "These are your Cards");
			// 
			// panelHumanPlayerLayout
			// 
			this.panelHumanPlayerLayout.BackColor = System.Drawing.Color.Green;
			this.panelHumanPlayerLayout.CausesValidation = false;
			this.panelHumanPlayerLayout.Location = new System.Drawing.Point(8, 16);
			this.panelHumanPlayerLayout.Name = "panelHumanPlayerLayout";
			this.panelHumanPlayerLayout.Size = new System.Drawing.Size(250, 310);
			this.panelHumanPlayerLayout.TabIndex = 2;
			this.panelHumanPlayerLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHumanPlayerLayout_Paint);
			this.panelHumanPlayerLayout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHumanPlayerLayout_MouseDown);
			// 
			// gbxDiscardArea
			// 
			this.gbxDiscardArea.ForeColor = System.Drawing.Color.LightGreen;
			this.gbxDiscardArea.Location = new System.Drawing.Point(21, 37);
			this.gbxDiscardArea.Name = "gbxDiscardArea";
			this.gbxDiscardArea.Size = new System.Drawing.Size(232, 152);
			this.gbxDiscardArea.TabIndex = 8;
			this.gbxDiscardArea.TabStop = false;
			this.gbxDiscardArea.Text = "Click-to-Discard";
			this.toolTip.SetToolTip(this.gbxDiscardArea, "You must discard one of the cards in this area");
			this.gbxDiscardArea.Visible = false;
			this.gbxDiscardArea.Paint += new System.Windows.Forms.PaintEventHandler(this.gbxDiscardArea_Paint);
			// 
			// GameTableFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(632, 612);
			this.Controls.Add(this.CardTablePanel);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.mainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenu;
			this.MaximumSize = new System.Drawing.Size(648, 648);
			this.MinimumSize = new System.Drawing.Size(648, 648);
			this.Name = "GameTableFrm";
			this.Text = "9-Card Golf";
			this.Load += new System.EventHandler(this.GameTableFrm_Load);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.statusBar.ResumeLayout(false);
			this.statusBar.PerformLayout();
			this.CardTablePanel.ResumeLayout(false);
			this.gbxCompLayout.ResumeLayout(false);
			this.panelPilesArea.ResumeLayout(false);
			this.panelPilesArea.PerformLayout();
			this.gbxHumanLayout.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Ctor / Con-DE-Structor
		// Our friendly game table form
		public GameTableFrm()
		{
			// This must run first, because every later step uses the controls it creates.
			InitializeComponent();

			// Hold the window at the size it has after scaling to the platform's font.
			MinimumSize = MaximumSize = Size;

			// Create window objects
			m_dlgThinkingLog = new ShowThinkingFrm();

			// Clears the Show Thinking check mark when the user hides the log window.
			m_dlgThinkingLog.FormHidden += dlgThinkingLog_FormHidden;

			// Create options object
			m_oOptions = new Golf9Card.Options();

			// The Board must exist before the Player, since the Player is built on it, and the
			// directories must be found before InitGameHistory, which reads and writes in both of
			// them.
			m_nCurrentHandNbr = 0;

			// remember where we reside
			LocateDirectories(out m_strAppDataDir, out m_strLocalAppDataDir, out m_strInstallDir);

			// ---- our card library ---------
			m_cdCardLibrary = new Card();

			// Get History of Games
			InitGameHistory(m_strAppDataDir, m_strLocalAppDataDir, ref m_gslGameHistory, out m_strGameHistoryFileSpec);

			// adjust the background color
			UpdateBackgroundColor(m_oOptions.BoardColor);

			// Create game board
			m_bdBoard = new Board(ref m_oOptions, this);

			// Create player
			m_plyrCompPlayer = new Player(ref m_oOptions, ref m_bdBoard, this);

			// Update game card count
			UpdateCardCounts();

			// none in play
			SelectedCard = -1;
			// -1 means no card is drawn or turned; the paint handlers for the two in-play panels
			// skip drawing on this value.
			TurnedCard = -1;
		}

		#endregion

		/// <summary>
		/// Works out the roaming and local per-user data folders, creates them if they are missing,
		/// and reads the install directory from HKLM\SOFTWARE under the company and app keys.
		/// </summary>
		private static void LocateDirectories(out String p_strAppDataDir, out String p_strLocalAppDataDir, out String p_strInstallDir)
		{
			// Application Directories
			String strAppDataSubDir = Path.Combine(STR_COMP_NAME, STR_APP_NAME);

			// Data ? ApplicationData   : C:\Documents and Settings\<user>\ApplicationData
			// Program Files ? LocalApplicationData  : C:\Documents and Settings\<user>\Local Settings\ApplicationData
			p_strAppDataDir = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
																			 strAppDataSubDir);

			// The local data folder is where SaveScoreHistory writes; the roaming folder is only
			// read, for the older SOAP scores file.
			p_strLocalAppDataDir = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
																					strAppDataSubDir);

			// A failure to create either folder is only reported; startup carries on without it.
			CreateDirectoryIfNotExists(p_strAppDataDir);
			CreateDirectoryIfNotExists(p_strLocalAppDataDir);

			// Where are we installed?
			p_strInstallDir = "";
			// OpenSubKey returns null for a missing key, so any missing level ends in an exception
			// caught below. In that case the install directory stays empty and a message box is
			// shown.
			try
			{
				RegistryKey classes = Registry.LocalMachine;
				RegistryKey software = classes.OpenSubKey("SOFTWARE");
				RegistryKey ixneNix = software.OpenSubKey(STR_COMP_NAME);
				RegistryKey appKey = ixneNix.OpenSubKey(STR_APP_NAME);

				Object objInstallDir = appKey.GetValue("InstallDir");
				p_strInstallDir = (String)objInstallDir;
			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, "ERROR opening our Application Registry Keys", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reports a creation failure in a message box and returns normally, so callers never see
		/// an exception.
		/// </summary>
		private static void CreateDirectoryIfNotExists(String p_strDirSpec)
		{
			if (!Directory.Exists(p_strDirSpec))
			{
				try
				{
					Directory.CreateDirectory(p_strDirSpec);
				}
				catch (System.Exception exc)
				{
					MessageBox.Show(exc.Message, "ERROR creating directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Runs after the constructor, once the window exists, so the player prompt appears as a
		/// modal dialog over it.
		/// </summary>
		private void GameTableFrm_Load(Object p_objSender, System.EventArgs p_evArgs)
		{
			// A cancelled selection keeps the saved user name; only OK stores and saves the new
			// name.
			if (m_oOptions.PromptForPlayerAtStart)
			{
				var frm = new SelectPlayerFrm();
				frm.People = m_oOptions.ListOfKnownPlayers;
				var result = frm.ShowDialog();
				if (result == DialogResult.OK)
				{
					m_oOptions.UserName = frm.SelectedName;
					m_oOptions.Save();
				}
			}

			// name of our human
			NameOfOurHuman = m_oOptions.UserName;

			// Status messages
			CurrGamePhase = GamePhase.NOT_IN_PROGRESS;
			// NOT_IN_PROGRESS makes the layout click handler ignore clicks until a new game
			// starts.
			CurrGameStatusMsg = "Please Select file->new game to start...";
		}

		/// <summary>
		/// Loads the score history, trying the newer XML file in the local folder first and then
		/// the older SOAP Scores.xml in the roaming folder. The ref parameter aliases
		/// m_gslGameHistory, so SaveScoreHistory and the final XML save both see the list loaded or
		/// created here.
		/// </summary>
		private void InitGameHistory(String p_strOldDirSpec, String p_strNewDirSpec, ref GameScoreList p_gslGameHistory, out String p_strFileSpec)
		{
			// Import previously saved game history, if any
			if (GameScoreListXmlSerializer.XmlGameHistoryExists(p_strNewDirSpec))
			{
				// YES: get that beast
				GameScoreListXmlSerializer.XmlLoadGameHistory(out p_gslGameHistory, p_strNewDirSpec);

				// Found the XML history: the older SOAP file is never read and nothing is
				// rewritten.
				p_strFileSpec = GameScoreListXmlSerializer.XmlGameHistoryFSpec(p_strNewDirSpec);
				return;
			}

			// Our old serializer approach: try to load game history
			m_strFileSpec = Path.Combine(p_strOldDirSpec, "Scores.xml");

			// On this path the reported file spec is the old Scores.xml, even though the data is
			// written out below as XML in the new folder.
			p_strFileSpec = m_strFileSpec;

			// When the old file exists but fails to load, the list stays null and is replaced by
			// an empty list below.
			bool bNotExists = true;
			if (File.Exists(m_strFileSpec))
			{
				bNotExists = false;
			}

			if (!bNotExists)
			{
				FileStream myFileStream = null;
				try
				{
					// Opened read-only; the finally block closes the stream whether or not
					// deserialising succeeds.
					myFileStream = File.Open(m_strFileSpec, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					SoapFormatter mySoapFormat = new SoapFormatter();
					// Mono cannot rebuild a DateTime from SOAP; the surrogate keeps the value read.
					SurrogateSelector ssDates = new SurrogateSelector();
					// The surrogate applies only to DateTime values, in every streaming context.
					ssDates.AddSurrogate(typeof(DateTime), new StreamingContext(StreamingContextStates.All), new KeepReadValueSurrogate());
					mySoapFormat.SurrogateSelector = ssDates;
					p_gslGameHistory = (GameScoreList) mySoapFormat.Deserialize(myFileStream);
				}
				catch (System.Exception exc)
				{
					// The message tells the user to delete the file; the history then starts empty
					// for this run.
					MessageBox.Show(exc.Message + "\n\nTo fix: simply remove Scores.xml and rerun game.\n\n\tScores.xml is located at:\n" + m_strFileSpec, "ERROR Reloading Game Scores", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					if (myFileStream != null)
						myFileStream.Close();
				}
			}

			// game history does not yet exist: initialize game history
			if (p_gslGameHistory == null)
			{
				// Starts an empty history and writes it at once through SaveScoreHistory, into the
				// local folder.
				try
				{
					p_gslGameHistory = new GameScoreList();
					// go ahead and write a null history out
					SaveScoreHistory();
				}
				catch (System.Exception exc)
				{
					MessageBox.Show(exc.Message, "ERROR Writing Initial Game Scores", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// we now have a modern serializer: XML
			GameScoreListXmlSerializer.XmlSaveGameHistory(m_gslGameHistory, p_strNewDirSpec);
		}

		// Hands back the value that the formatter has already read.
		private class KeepReadValueSurrogate : ISerializationSurrogate
		{
			/// <summary>
			/// Only ever used for reading, so writing through this surrogate is not supported.
			/// </summary>
			public void GetObjectData(Object p_objValue, SerializationInfo p_siInfo, StreamingContext p_scContext)
			{
				throw new NotSupportedException();
			}

			/// <summary>
			/// Returns the object the formatter has already filled instead of a new one.
			/// </summary>
			public Object SetObjectData(Object p_objValue, SerializationInfo p_siInfo, StreamingContext p_scContext, ISurrogateSelector p_ssSelector)
			{
				return p_objValue;
			}
		}

		/// <summary>
		/// Writes the whole history to the local data folder; called after each reported hand and
		/// after a reset of the best scores.
		/// </summary>
		private void SaveScoreHistory()
		{
			GameScoreListXmlSerializer.XmlSaveGameHistory(m_gslGameHistory, m_strLocalAppDataDir);
		}

		#region Properties

		// Log logging information being passed to our player and board objects
		public String Log
		{
			// Each assignment adds one line to the thinking log window and repaints it, then gives
			// focus back to the game window.
			set
			{
				// what does value look like?
				m_dlgThinkingLog.Message = value + "\n";
				m_dlgThinkingLog.Refresh();
				// to insure we can see log window
				this.Focus();
			}
		}

		public String CurrGameStatusMsg
		{
			get
			{
				return sbStatus.Text;
			}
			set
			{
				sbStatus.Text = value;
			}
		}

		/// <summary>
		/// Stored as the caption of the human's group box, so reading it returns whatever that box
		/// shows.
		/// </summary>
		private String NameOfOurHuman
		{
			get
			{
				return gbxHumanLayout.Text;
			}
			set
			{
				gbxHumanLayout.Text = value;
			}
		}

		private GamePhase CurrGamePhase
		{
			get
			{	return m_gpCurrGamePhase;
			}
			// Also shows a short label for the phase in the status bar; a value with no case shows
			// "???".
			set
			{
				// assignment
				m_gpCurrGamePhase = value;
				String strPhase = "???";

				switch (m_gpCurrGamePhase)
				{
					case GamePhase.NOT_IN_PROGRESS:
						strPhase = "noStart";
						break;
					case GamePhase.TURN_OVER_INITAL_CARDS:
						strPhase = "FlipCards";
						break;
					case GamePhase.PLAYER_DRAWS_CARD:
						strPhase = "DrawCard";
						break;
					case GamePhase.PLAYER_DRAWS_LAST_CARD:
						strPhase = "LastDraw";
						break;
					case GamePhase.PLAYER_PLACES_CARD:
						strPhase = "PlaceCard";
						break;
					case GamePhase.PLAYER_PLACES_LAST_CARD:
						strPhase = "PlaceLast";
						break;
					case GamePhase.PLAYER_DISCARDS_CARD:
						strPhase = "DiscardCard";
						break;
					case GamePhase.PLAYER_DISCARDS_LAST_CARD:
						strPhase = "DiscardLast";
						break;
					case GamePhase.COMPUTER_TAKES_TURN:
						strPhase = "CompPlaying";
						break;
					case GamePhase.COMPUTER_LAST_TURN:
						strPhase = "CompLastTurn";
						break;
					case GamePhase.ENDED:
						strPhase = "Ended";
						break;
				}

				sbMode.Text = strPhase;
			}
		}

		private int CurrHumanScore
		{
			get
			{	return m_nCurrHumanScore;
			}
			// Also shows the score in the status bar; UpdateCardCounts and the turn code keep it
			// matched to Board.HumanPoints.
			set
			{
				m_nCurrHumanScore = value;
				sbHumanScore.Text = value.ToString();
			}
		}
		private int CurrComputerScore
		{
			get
			{	return m_nCurrComputerScore;
			}
			set
			{
				m_nCurrComputerScore = value;
				sbCompScore.Text = value.ToString();
			}
		}
		private int TotalHandsInGame
		{

			get
			{	return m_nTotalHandsInGame;
			}
			// Rewrites the hands label through ShowHandStatus. If hands played is 0, five hands
			// shows as "5 Hands".
			set
			{
				m_nTotalHandsInGame = value;
				ShowHandStatus();
			}
		}
		private int CurrentHandNumber
		{
			get
			{
				return m_nCurrentHandNbr;
			}
			// Sets hands played to value - 1 directly, without calling ShowHandStatus, and writes
			// its own label. Hand 3 of 5 shows "3 of 5" and leaves hands played at 2.
			set
			{
				m_nCurrentHandNbr = value;
				m_nNbrHandsPlayed = value - 1;
				sbHands.Text = $"{m_nCurrentHandNbr} of {TotalHandsInGame}";
			}
		}
		private int NumberHandsPlayed
		{
			get
			{
				return m_nNbrHandsPlayed;
			}
			set
			{
				m_nNbrHandsPlayed = value;
				ShowHandStatus();
			}
		}

		/// <summary>
		/// Reads the board's flag, which the New Game and Preferences dialogs use to decide what to
		/// offer.
		/// </summary>
		public bool IsGameInProgress
		{
			get
			{
				return m_bdBoard.InGame;
			}
		}
		#endregion

		#region Our Board Status shadow properties

		/// <summary>
		/// The shadow properties below read and write the board directly, so the board's state
		/// survives repaints and is shared with the computer player.
		/// </summary>
		private bool UsingDiscard
		{
			get
			{
				return m_bdBoard.UsingDiscard;
			}
			set
			{
				m_bdBoard.UsingDiscard = value;
			}
		}
		private int SelectedCard
		{
			get
			{
				return m_bdBoard.SelectedCard;
			}
			set
			{
				m_bdBoard.SelectedCard = value;
			}
		}
		private int SelectedCardBack
		{
			get
			{
				return m_bdBoard.SelectedCardBack;
			}
			set
			{
				m_bdBoard.SelectedCardBack = value;
			}
		}

		private int TurnedCard
		{
			get
			{
				return m_bdBoard.TurnedCard;
			}
			set
			{
				m_bdBoard.TurnedCard = value;
			}
		}
		private int TurnedCardBack
		{
			get
			{
				return m_bdBoard.TurnedCardBack;
			}
			set
			{
				m_bdBoard.TurnedCardBack = value;
			}
		}

		#endregion

		#region Menu Handlers

		#region File

		// start a new game
		private void miFileNewGame_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			// A game in progress needs confirmation; a Yes restarts the board before the
			// hand-count dialog, so cancelling that dialog still leaves the old game abandoned.
			if (m_bdBoard != null)
			{
				bool bStartNewGame = false;
				if (m_bdBoard.InGame)
				{
					DialogResult dlgResult = MessageBox.Show("A game is in progress. Do you want to abandon it?", "Leave current game?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

					if (dlgResult == DialogResult.Yes)
					{
						bStartNewGame = true;
						m_bdBoard.Restart();
					}
				}
				else
				{
					bStartNewGame = true;
				}
				if (bStartNewGame)
				{
					var dlgHands = new NumberHandsFrm();
					var dlgResult = dlgHands.ShowDialog();
					if (dlgResult == DialogResult.OK)
					{
						// Setting the total and then resetting hands played shows "N Hands";
						// CurrentHandNumber = 1 below replaces this with "1 of N".
						TotalHandsInGame = dlgHands.NumberOfHandsToPlay;
						NumberHandsPlayed = 0;
						// buttons left from an ended hand of the old game
						btnShowCards.Visible = false;
						btnDealHand.Visible = false;
						m_bdBoard.BeginNewGame();
						UpdateCardCounts();
						CurrGameStatusMsg = "Please turn over three cards to start the Game";
						CurrGamePhase = GamePhase.TURN_OVER_INITAL_CARDS;
						// Clears any card left from the abandoned game so the in-play panel draws
						// nothing.
						SelectedCard = -1;

						// prep for new game
						m_gsGameScore = new GameScore(m_oOptions.UserName, "Computer", TotalHandsInGame);
						// The scorecard exists from here on, so the Game Scores item can open it.
						miFileGameScores.Enabled = true;
						CurrentHandNumber = 1;
						UpdateGameScores();

						Refresh();
					}
				}
			}
		}

		private void miFileOpen_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
		}

		private void miFileSave_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
		}

		private void miFileSaveAs_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
		}

		/// <summary>
		/// Opens the scorecard as a modeless window, with no owner, that shows the current game's
		/// GameScore.
		/// </summary>
		private void miFileGameScores_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			new ScoreCardFrm(m_gsGameScore).Show();
		}

		// best scores
		private void miFileBestScores_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			// Clears and saves the history only if the dialog returns OK with a reset request and
			// the user then confirms with OK.
			var frm = new BestScoreFrm(m_gslGameHistory);

			// we still have minor mods to do
			if (frm.ShowDialog() == DialogResult.OK && frm.IsResetRequested)
			{
				// should the reset be honored?
				DialogResult dlgResult = MessageBox.Show("You've asked to wipe out all previous game history are you sure you want to do this?", "Remove all game history?", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
				if (dlgResult == DialogResult.OK)
				{
					m_gslGameHistory.Clear();
					SaveScoreHistory();
				}
			}
		}

		// leave the application
		private void miFileExit_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			CheckHighScore();
			Close();
		}

		#endregion

		#region Edit

		// edit the preferences
		private void miEditPreferences_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			// Copies every option into the dialog, and IsGameInProgress lets the dialog know a
			// game is running.
			var frm = new PreferencesFrm();
			frm.PlayerName = m_oOptions.UserName;
			frm.CardBack = m_oOptions.CardBack;
			frm.BgColor = m_oOptions.BoardColor;
			frm.UseJokers = m_oOptions.UseJokers;
			frm.UseCurrentPlayerAtStart = m_oOptions.UseCurrentPlayerAtStart;
			frm.PromptForPlayerAtStart = m_oOptions.PromptForPlayerAtStart;
			frm.SkillBeginner = m_oOptions.SkillBeginner;
			frm.SkillIntermediate = m_oOptions.SkillIntermediate;
			frm.SkillExpert = m_oOptions.SkillExpert;
			frm.AllCardsScored = m_oOptions.AllCardsScored;
			frm.People = m_oOptions.ListOfKnownPlayers;
			frm.CardBacks = m_oOptions.CardBacks;
			frm.NumberCardDecks = m_oOptions.NbrDecks;
			frm.IsGameInProgress = m_bdBoard.InGame;
			frm.CompPlayerSpeed = m_oOptions.CompPlayerDelayInMillSec;
			frm.ShowDialog();

			// see if user chickened out
			if (!frm.WasCancelled)
			{
				// A reset restores and saves the default options itself; only the name caption and
				// colours are then refreshed here.
				if (frm.IsResetRequested)
				{
					m_oOptions.ResetToDefaultsAndSave();
					// re-init main frame
					NameOfOurHuman = m_oOptions.UserName;
					// this will force the cards to be updated
					UpdateBackgroundColor(m_oOptions.BoardColor);
				}
				else
				{	// update the options
					m_oOptions.UserName = frm.PlayerName;
					NameOfOurHuman = m_oOptions.UserName;
					m_oOptions.CardBack = frm.CardBack;
					m_oOptions.CompPlayerDelayInMillSec = frm.CompPlayerSpeed;

					// new BG color?
					if (m_oOptions.BoardColor != frm.BgColor)
					{	// yes: update color
						// The colour is only re-applied when it changed; card backs and the other
						// options take effect at the next repaint or game.
						m_oOptions.BoardColor = frm.BgColor;
						UpdateBackgroundColor(frm.BgColor);
					}

					m_oOptions.UseJokers = frm.UseJokers;
					m_oOptions.NbrDecks = frm.NumberCardDecks;
					m_oOptions.UseCurrentPlayerAtStart = frm.UseCurrentPlayerAtStart;
					m_oOptions.PromptForPlayerAtStart = frm.PromptForPlayerAtStart;
					m_oOptions.SkillBeginner = frm.SkillBeginner;
					m_oOptions.SkillIntermediate = frm.SkillIntermediate;
					m_oOptions.SkillExpert = frm.SkillExpert;
					m_oOptions.AllCardsScored = frm.AllCardsScored;
					m_oOptions.ListOfKnownPlayers = frm.People;
					// update latest version of options
					m_oOptions.Save();
				}
				Refresh();
			}
		}

		#endregion

		#region Help

		// game rules
		private void miHelpGameRules_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			String strRulesAddr = "http://www.cardrules.example/Golf9card.htm";
			// Mono's Process.Start does not reach the browser for an address; xdg-open does.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", strRulesAddr);
			else
				System.Diagnostics.Process.Start(strRulesAddr);
		}

		// show thinking log
		private void miHelpShowThinking_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			// Shows or hides the thinking log and keeps the menu check mark in step with it.
			if (miHelpShowThinking.Checked)
			{
				m_dlgThinkingLog.Hide();
				miHelpShowThinking.Checked = false;
			}
			else
			{
				// Places the log just to the right of the main window, at the same height.
				Point ptLoc = this.Location;
				ptLoc.X += this.Width;

				// make sure it is big enough
				m_dlgThinkingLog.Height = this.Height;
				m_dlgThinkingLog.Location = ptLoc;
				m_dlgThinkingLog.Show();
				miHelpShowThinking.Checked = true;
			}
			// Gives focus back to the game window after the log is shown or hidden.
			Activate();
		}

		// about golf card game
		private void miHelpAbout_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			var frm = new AboutFrm();
			frm.Show();
		}

		// user killed thinking log dialog
		private void dlgThinkingLog_FormHidden(Object p_objSender, System.EventArgs p_evArgs)
		{
			// Hiding the log from its own window leaves the menu unchecked, so the next click
			// shows it again.
			miHelpShowThinking.Checked = false;
		}

		#endregion

		#endregion

		#region our Control Handlers

		/// <summary>
		/// Turns up every remaining face-down card so the hand can be scored, then enables Deal
		/// Hand and records the hand's score.
		/// </summary>
		private void btnShowCards_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			m_bdBoard.TurnUpAllCards();

			// update the counter
			UpdateCardCounts();

			this.Refresh();

			btnShowCards.Visible = false;
			btnDealHand.Visible = true;
			btnDealHand.Enabled = true;
			ReportScores();
		}

		/// <summary>
		/// An empty line and a banner in the thinking log separate hands; BeginNextHand deals, and
		/// the player then flips three cards as at game start.
		/// </summary>
		private void btnDealHand_Click(Object p_objSender, System.EventArgs p_evArgs)
		{
			btnDealHand.Visible = false;
			Log = "";
			Log = "======= NEW HAND =======";
			m_bdBoard.BeginNextHand();
			CurrGameStatusMsg = "Please turn over three cards to start the Hand";
			CurrGamePhase = GamePhase.TURN_OVER_INITAL_CARDS;
			// Counting up from the value set at New Game moves the label to "2 of N", "3 of N",
			// and so on.
			CurrentHandNumber += 1;

			// update the counter
			UpdateCardCounts();

			this.Refresh();
		}

		private void panelPilesArea_Paint(Object p_objSender, System.Windows.Forms.PaintEventArgs p_pntEvArgs)
		{
			// Draws nothing while both piles are empty, for example before the first deal.
			if ((m_bdBoard != null) && m_bdBoard.AreCardsInPiles())
			{
				Graphics	grfx = p_pntEvArgs.Graphics;
				m_cdCardLibrary.Begin(grfx);

				try
				{
					// our placement coords
					Point ptCoord = new Point();

					// empty card: make her white
					Color cardColor = Color.White;

					// discard holds...?
					int nTopStock = m_bdBoard.LookAtStockCard();
					ptCoord.X = STOCK_OFFSET_X;
					ptCoord.Y = STOCK_OFFSET_Y;
					// An empty stock is drawn as a white card outline, while an empty discard pile
					// is left blank.
					if (nTopStock == (-1))
					{
						m_cdCardLibrary.DrawEmptyCard(ptCoord, cardColor);
					}
					else
					{
						m_cdCardLibrary.DrawCardBack(ptCoord, m_oOptions.CardBack);
					}
					int nTopDiscard = m_bdBoard.LookAtDiscard();
					ptCoord.X = DISCARD_OFFSET_X;
					ptCoord.Y = DISCARD_OFFSET_Y;
					if (nTopDiscard != (-1))
					{
						m_cdCardLibrary.DrawCard(ptCoord, nTopDiscard);
					}
				}
				catch (System.Exception exc)
				{
					// Drawing errors are written to the console, so one bad card never stops the
					// window from painting.
					Console.WriteLine(exc.StackTrace);
				}
				finally
				{
					m_cdCardLibrary.End();
				}
			}
		}

		private void panelCompPlayerLayout_Paint(Object p_objSender, System.Windows.Forms.PaintEventArgs p_pntEvArgs)
		{
			if (m_bdBoard != null)
			{
				Graphics	grfx = p_pntEvArgs.Graphics;

				// Make sure we're within a good drawing context
				m_cdCardLibrary.Begin(grfx);

				// Draw them by their rows and columns
				try
				{
					// our placement coords
					Point ptCoord = new Point();

					// Draws the 3x3 grid: face-down cards show the chosen back, CARD_NOT_PRESENT
					// cells stay empty, and any other value is drawn face up.
					for (int nRow = 0; nRow < 3; nRow++)
					{
						for (int nCol = 0; nCol < 3; nCol++)
						{
							int nCardVal = m_bdBoard.GetCompPlayerCard(nRow, nCol);

							ptCoord.X = N_OFFSET_X + (nCol * CARD_WIDTH);
							ptCoord.Y = N_OFFSET_Y + (nRow * CARD_HEIGHT);

							// someone home
							if (nCardVal == Golf9Card.Layout.CARD_FACEDOWN)
							{
								m_cdCardLibrary.DrawCardBack(ptCoord, m_oOptions.CardBack);
							}
							else if (nCardVal != Golf9Card.Layout.CARD_NOT_PRESENT) // some kind of junk card in there!
							{
								m_cdCardLibrary.DrawCard(ptCoord, nCardVal);
							}
						}
					}
				}
				catch (System.Exception exc)
				{
					Console.WriteLine(exc.StackTrace);
				}
				finally
				{
					m_cdCardLibrary.End();
				}
			}
		}

		private void panelHumanPlayerLayout_Paint(Object p_objSender, System.Windows.Forms.PaintEventArgs p_pntEvArgs)
		{
			if (m_bdBoard != null)
			{
				Graphics	grfx = p_pntEvArgs.Graphics;

				// Make sure we're within a good drawing context
				m_cdCardLibrary.Begin(grfx);

				// Draw them by their rows and columns
				try
				{
					// our placement coords
					Point ptCoord = new Point();

					// Same grid drawing as the computer's layout, but reading the human's cards.
					for (int nRow = 0; nRow < 3; nRow++)
					{
						for (int nCol = 0; nCol < 3; nCol++)
						{
							int nCardVal = m_bdBoard.GetHumanPlayerCard(nRow, nCol);

							ptCoord.X = N_OFFSET_X + (nCol * CARD_WIDTH);
							ptCoord.Y = N_OFFSET_Y + (nRow * CARD_HEIGHT);

							// who's home?
							if (nCardVal == Golf9Card.Layout.CARD_FACEDOWN)
							{
								m_cdCardLibrary.DrawCardBack(ptCoord, m_oOptions.CardBack);
							}
							else if (nCardVal != Golf9Card.Layout.CARD_NOT_PRESENT)
							{
								m_cdCardLibrary.DrawCard(ptCoord, nCardVal);
							}
						}
					}
				}
				catch (System.Exception exc)
				{
					Console.WriteLine(exc.StackTrace);
				}
				finally
				{
					m_cdCardLibrary.End();
				}
			}
		}

		private void panelCardInPlay_Paint(Object p_objSender, System.Windows.Forms.PaintEventArgs p_pntEvArgs)
		{
			// Shows the card the player has drawn or taken, at (5, 3) inside the 82x102 panel.
			if ((m_bdBoard != null) && (SelectedCard != (-1)))
			{
				Graphics	grfx = p_pntEvArgs.Graphics;

				// Make sure we're within a good drawing context
				m_cdCardLibrary.Begin(grfx);

				try
				{
					// our placement coords
					Point ptCoord = new Point();

					ptCoord.X = 5;
					ptCoord.Y = 3;

					if (SelectedCard != (-1))
					{
						m_cdCardLibrary.DrawCard(ptCoord, SelectedCard);
					}
				}
				catch (System.Exception exc)
				{
					Console.WriteLine(exc.StackTrace);
				}
				finally
				{
					m_cdCardLibrary.End();
				}
			}
		}

		private void panelLayoutCardInPlay_Paint(Object p_objSender, System.Windows.Forms.PaintEventArgs p_pntEvArgs)
		{
			// Shows the face-down card the player turned up, while the choice of discard is
			// pending.
			if ((m_bdBoard != null) && (TurnedCard != (-1)))
			{
				Graphics	grfx = p_pntEvArgs.Graphics;

				// Make sure we're within a good drawing context
				m_cdCardLibrary.Begin(grfx);

				try
				{
					// our placement coords
					Point ptCoord = new Point();

					ptCoord.X = 5;
					ptCoord.Y = 3;

					if (TurnedCard != (-1))
					{
						m_cdCardLibrary.DrawCard(ptCoord, TurnedCard);
					}
				}
				catch (System.Exception exc)
				{
					Console.WriteLine(exc.StackTrace);
				}
				finally
				{
					m_cdCardLibrary.End();
				}
			}
		}

		private void gbxDiscardArea_Paint(Object p_objSender, System.Windows.Forms.PaintEventArgs p_pntEvArgs)
		{
		}

		private void CardTablePanel_Paint(Object p_objSender, System.Windows.Forms.PaintEventArgs p_pntEvArgs)
		{

		}

		#endregion

		#region our Player Action Event handlers

		// procs a click on the Stock Pile / Discard pile
		private void panelPilesArea_MouseDown(Object p_objSender, System.Windows.Forms.MouseEventArgs p_mseEvArgs)
		{
			if (m_bdBoard != null)
			{
				// Clicks on the piles only count while the human is drawing; in any other phase
				// they are ignored.
				if ((CurrGamePhase == GamePhase.PLAYER_DRAWS_CARD) ||
					(CurrGamePhase == GamePhase.PLAYER_DRAWS_LAST_CARD))
				{
					// whose domain did we hit?
					Deck.DeckType pileType = GetDeckTypeFromPilesCoord(p_mseEvArgs.X, p_mseEvArgs.Y);
					if (pileType != Deck.DeckType.TYPE_UNKNOWN)
					{
						// A click on the Discard pile takes the upturned card,
						// a click on the stock pile is a card draw
						string strWhere;
						string strFromWhere;

						// A stock draw can go either to the layout or straight to the discard
						// pile, but a card taken from the discard pile must be placed in the
						// layout (see UsingDiscard below).
						if (pileType == Deck.DeckType.TYPE_STOCK)
						{
							SelectedCard = m_bdBoard.TakeNextStockCard(out int nCardBack);
							SelectedCardBack = nCardBack;
							strWhere = "";
							strFromWhere = " drawn from stock";

							// from stock?
							UsingDiscard = false;
						}
						else
						{
							SelectedCard = m_bdBoard.TakeDiscard(out int nCardBack);
							SelectedCardBack = nCardBack;
							strWhere = "discarded ";
							strFromWhere = "";

							UsingDiscard = true;
						}

						string strCardName = Card.ToCardName(SelectedCard);
						// For example, a card taken from the discard pile shows "Playing discarded
						// " followed by its name, and a stock draw shows the name followed by "
						// drawn from stock".
						CurrGameStatusMsg = $"Playing {strWhere}{strCardName}{strFromWhere}";
						// The LAST variant is kept, so the end of the hand is still noticed after
						// placing.
						CurrGamePhase = (CurrGamePhase == GamePhase.PLAYER_DRAWS_LAST_CARD ?
										GamePhase.PLAYER_PLACES_LAST_CARD :
										GamePhase.PLAYER_PLACES_CARD);

						UpdateCardCounts();
						Refresh();
					}
				}
			}
		}

		// procs a click on the Players Cards
		private void panelHumanPlayerLayout_MouseDown(Object p_objSender,
													System.Windows.Forms.MouseEventArgs p_mseEvArgs)
		{
			// The click is first mapped to a layout cell; clicks in the gaps between cards are
			// ignored.
			if (m_bdBoard != null)
			{
				// ignore mouse events if game is over
				if ((CurrGamePhase == GamePhase.ENDED) ||
					(CurrGamePhase == GamePhase.NOT_IN_PROGRESS))
				{
					return;
				}

				// translate layout coordinates to model row/col coordinates
				if (GetRowColFromLayoutCoord(p_mseEvArgs.X, p_mseEvArgs.Y, out int nRow, out int nCol))
				{
					// how many cards visible?
					int nNbrCardsShowing = m_bdBoard.HumanUpturnedCardCount;

					// initial turn of cards?
					if ((CurrGamePhase == GamePhase.TURN_OVER_INITAL_CARDS) &&
						(nNbrCardsShowing < 3))
					{
						// The board decides what flipping an already face-up card does; the phase
						// moves on only when the up-turned count reaches exactly three.
						m_bdBoard.TurnUpHumanPlayerCard(nRow, nCol);
						nNbrCardsShowing = m_bdBoard.HumanUpturnedCardCount;
						if (nNbrCardsShowing == 3)
						{
							CurrGameStatusMsg = "Game underway. Draw from Stock or from Discard pile.";
							CurrGamePhase = GamePhase.PLAYER_DRAWS_CARD;
						}
						// update our UI status
						CurrHumanScore = m_bdBoard.HumanPoints;
						// Invalidating the parent group box and its children repaints the whole
						// layout.
						Control ctrlSender = (Control)p_objSender;
						// this refreshes the whole panel holding all our cards
						ctrlSender.Parent.Invalidate(true);
					} // If drawing/playing our last card, we dont' get to replace it...
					else if ((CurrGamePhase == GamePhase.PLAYER_PLACES_CARD) ||
							(CurrGamePhase == GamePhase.PLAYER_PLACES_LAST_CARD))
					{
						// A card taken from the discard pile, or one placed on a face-up card,
						// simply swaps: the old card goes to the discard pile and the turn ends.
						if (UsingDiscard || m_bdBoard.IsHumanPlayerCardFaceUp(nRow, nCol))
						{
							// discard THE SELECTED CARD
							int nDiscardCard = m_bdBoard.RemoveHumanPlayerCard(nRow, nCol, out int nCardBack);
							m_bdBoard.SetHumanPlayerCard(nRow, nCol, SelectedCard, SelectedCardBack);
							SelectedCard = -1;
							// THE SELECTED CARD...
							m_bdBoard.ThrowDiscard(nDiscardCard, nCardBack);
							string strDiscard = Card.ToCardName(nDiscardCard);
							CurrGameStatusMsg = $"{NameOfOurHuman} discarded {strDiscard}";
							ComputerTakesTurn();
						}
						else
						{
							// PLAYER_DISCARDS_CARD, we choose between SELECTED CARD AND CARD IN POSITION (nRow, nCol)
							TurnedCard = m_bdBoard.RemoveHumanPlayerCard(nRow, nCol, out int nCardBack);
							TurnedCardBack = nCardBack;
							var strTurned = Card.ToCardName(TurnedCard);
							// UPDATED STATUS
							CurrGameStatusMsg = $" Turned {strTurned}, Choosing discard";
							// Game phase for handling discard
							CurrGamePhase = (CurrGamePhase == GamePhase.PLAYER_PLACES_LAST_CARD ?
											GamePhase.PLAYER_DISCARDS_LAST_CARD :
											GamePhase.PLAYER_DISCARDS_CARD);

							// Save our replacement SELECT COORDS and bring the place to pitch a card into view
							m_nLastRow = nRow;
							// The removed card's position is kept so whichever card the player
							// keeps can be put back there.
							m_nLastCol = nCol;
							gbxDiscardArea.Visible = true;

							// Update card count
							UpdateCardCounts();
							Refresh();
						}
					}
				}
			}
		}

		// The user selected our card in play - needs to be discarded
		// See next panelLayoutCardInPlay_MouseDown for if we've got TWO cards in play...
		private void panelCardInPlay_MouseDown(Object p_objSender,
			System.Windows.Forms.MouseEventArgs p_mseEvArgs)
		{
			// Clicking the drawn card discards it, in one of two cases.
			if (m_bdBoard != null)
			{
				string strDiscard;
				// In the placing phases, clicking a card drawn from the stock discards it and leaves
				// the layout unchanged; a card taken from the discard pile must be placed.
				if (((CurrGamePhase == GamePhase.PLAYER_PLACES_CARD) ||
					(CurrGamePhase == GamePhase.PLAYER_PLACES_LAST_CARD)) && !UsingDiscard)
				{
					// THE SELECTED CARD
					m_bdBoard.ThrowDiscard(SelectedCard, SelectedCardBack);
					// THE SELECTED CARD
					strDiscard = Card.ToCardName(SelectedCard);
					// The layout is not changed, and the computer moves next.
					CurrGameStatusMsg = $"{NameOfOurHuman} discarded {strDiscard}";
					// CLEAR IT OUT
					SelectedCard = -1;
				} //If discarding card, we get to choose our turned card...
				else if ((CurrGamePhase == GamePhase.PLAYER_DISCARDS_CARD) ||
						(CurrGamePhase == GamePhase.PLAYER_DISCARDS_LAST_CARD))
				{
					// turned card goes in place of our selected card
					m_bdBoard.SetHumanPlayerCard(m_nLastRow, m_nLastCol, TurnedCard, TurnedCardBack);
					// discard our selected card
					m_bdBoard.ThrowDiscard(SelectedCard, SelectedCardBack);
					// NEW STATUS
					strDiscard = Card.ToCardName(SelectedCard);
					CurrGameStatusMsg = $"{NameOfOurHuman} discarded {strDiscard}";

					TurnedCard = -1;
					SelectedCard = -1;
					gbxDiscardArea.Visible = false;
				}
				else
				{
					// Other clicks are ignored, so the computer does not take a turn.
					return;
				}
				// Both handled cases end the human's turn here.
				ComputerTakesTurn();

				// update the count
				UpdateCardCounts();

				Refresh();
			}
		}

		// This is for playing the card we replaced
		private void panelLayoutCardInPlay_MouseDown(Object p_objSender, System.Windows.Forms.MouseEventArgs p_mseEvArgs)
		{
			// Handles the opposite choice: the drawn card goes into the layout at the saved
			// position and the turned card is discarded.
			if (m_bdBoard != null)
			{	// Select turne card
				if ((CurrGamePhase == GamePhase.PLAYER_DISCARDS_CARD) ||
					(CurrGamePhase == GamePhase.PLAYER_DISCARDS_LAST_CARD))
				{
					m_bdBoard.SetHumanPlayerCard(m_nLastRow, m_nLastCol, SelectedCard, SelectedCardBack);
					m_bdBoard.ThrowDiscard(TurnedCard, TurnedCardBack);

					string strDiscard = Card.ToCardName(TurnedCard);

					CurrGameStatusMsg = $"{NameOfOurHuman} discarded {strDiscard}";

					TurnedCard = -1;
					SelectedCard = -1;
					gbxDiscardArea.Visible = false;

					// ComputerTakesTurn also updates the counts and repaints, so this handler does
					// neither.
					ComputerTakesTurn();
				}
			}
		}

		#endregion

		#region MouseDown Website code (unused)

		private void CardTablePanel_MouseDown(Object p_objSender, System.Windows.Forms.MouseEventArgs p_mseEvArgs)
		{
		}

		#endregion

		#region our private util routines

		// show the running game totals
		private void UpdateGameScores()
		{
			// PLAYER_1 is the human and PLAYER_2 the computer, in the order the GameScore was
			// created.
			sbHumanTotal.Text = m_gsGameScore.TotalScore(GameScore.PlayerId.PLAYER_1).ToString();
			sbCompTotal.Text = m_gsGameScore.TotalScore(GameScore.PlayerId.PLAYER_2).ToString();
		}

		/// <summary>
		/// Ends the human's turn. It updates the human score, lets the computer move unless the
		/// hand is already over, picks the next phase, and when the hand ends shows the buttons
		/// that follow.
		/// </summary>
		private void ComputerTakesTurn()
		{
			// update our human player score
			CurrHumanScore = m_bdBoard.HumanPoints;

			// true game over?
			if ((CurrGamePhase == GamePhase.PLAYER_PLACES_LAST_CARD) ||
				(CurrGamePhase == GamePhase.PLAYER_DISCARDS_LAST_CARD))
			{
				// If the human's move was in a LAST phase, the computer does not play again.
				CurrGamePhase = GamePhase.ENDED;
			}
			else
			{
				// otherwise its the computers turn
				CurrGamePhase = m_bdBoard.HumanUpturnedCardCount == 9 ?
								GamePhase.COMPUTER_LAST_TURN : GamePhase.COMPUTER_TAKES_TURN;

				// update the table cache
				UpdateCardCounts();

				// refresh
				Refresh();

				// must turn of shaped cursor later...
				Cursor.Current = Cursors.WaitCursor;
				// Runs the computer's whole turn on the UI thread; the wait cursor shows while it
				// thinks.
				m_plyrCompPlayer.TakeTurn();
				Cursor.Current = Cursors.Default;

				// last turn did we win?
				if (CurrGamePhase == GamePhase.COMPUTER_LAST_TURN)
				{
					CurrGamePhase = GamePhase.ENDED;
				}
				else
				{
					// prompt user for next risky move...
					CurrGamePhase = (m_bdBoard.CompPlayerUpturnedCardCount == 9 ?
						GamePhase.PLAYER_DRAWS_LAST_CARD : GamePhase.PLAYER_DRAWS_CARD);
				}
			}
			// UPDATE outstanding cards
			UpdateCardCounts();
			// REPAINT ourselves
			Refresh();

			// check for round end
			if (CurrGamePhase == GamePhase.ENDED)
			{
				// could still be large asymmetries in played cards
				if ((m_bdBoard.HumanUpturnedCardCount < 9) ||
					(m_bdBoard.CompPlayerUpturnedCardCount < 9))
				{
					// If any cards are still face down, the player must first press Show Cards,
					// which turns them up and scores the hand; until then Deal Hand stays
					// disabled.
					btnShowCards.Visible = true;
					btnDealHand.Visible = true;
					btnDealHand.Enabled = false;
				}
				else
				{
					btnShowCards.Visible = false;
					btnDealHand.Visible = true;
					btnDealHand.Enabled = true;
					// With all eighteen cards already face up, the hand is scored at once.
					ReportScores();
				}
			}
		}

		// See if the user selected a card location within the layout card region
		// The proc will return true if it is, false otherwise.
		// The card selection will be returned in p_nRow and p_nCol
		private static bool GetRowColFromLayoutCoord(int p_nX, int p_nY, out int p_nRow, out int p_nCol)
		{
			// Each row accepts Y from its top to 5 pixels short of the next row, and each column
			// accepts X from its left to 10 pixels short of the next; clicks in these gaps are
			// misses. For example, X 100 and Y 150 fall in column 1 (89..159) and row 1
			// (106..201), so the result is (1, 1).
			bool bRetVal = false;
			bool bFoundRow = false;
			bool bFoundCol = false;

			// See if lands on a row
			if ((p_nY >= N_OFFSET_Y) && (p_nY <= (N_OFFSET_Y + CARD_HEIGHT - 5)))
			{
				p_nRow = 0;
				bFoundRow = true;
			}
			else if ((p_nY >= (N_OFFSET_Y + CARD_HEIGHT)) && (p_nY <= (N_OFFSET_Y + CARD_HEIGHT * 2 - 5)))
			{
				p_nRow = 1;
				bFoundRow = true;
			}
			else if ((p_nY >= (N_OFFSET_Y + (CARD_HEIGHT * 2))) && (p_nY <= (N_OFFSET_Y + CARD_HEIGHT * 3 - 5)))
			{
				p_nRow = 2;
				bFoundRow = true;
			}
			else
			{
				// A miss sets the row or column to -1 and returns false.
				p_nRow = (-1);
			}

			// See if lands in a column
			if ((p_nX >= N_OFFSET_X) && (p_nX <= (N_OFFSET_X + CARD_WIDTH - 10)))
			{
				p_nCol = 0;
				bFoundCol = true;
			}
			else if ((p_nX >= (N_OFFSET_X + CARD_WIDTH)) && (p_nX <= (N_OFFSET_X + CARD_WIDTH * 2 - 10)))
			{
				p_nCol = 1;
				bFoundCol = true;
			}
			else if ((p_nX >= (N_OFFSET_X + CARD_WIDTH * 2)) && (p_nX <= (N_OFFSET_X + CARD_WIDTH * 3 - 10)))
			{
				p_nCol = 2;
				bFoundCol = true;
			}
			else
			{
				p_nCol = (-1);
			}

			if (bFoundRow && bFoundCol)
			{
				bRetVal = true;
			}

			return (bRetVal);
		}

		// Return the deck type associated with the click coordinates.
		// TYPE_UNKNOWN means derived from none.
		private static Deck.DeckType GetDeckTypeFromPilesCoord(int p_nX, int p_nY)
		{
			// The stock accepts Y 24..119, the discard Y 124..219, and both X 5..75. For example,
			// (40, 150) is on the discard pile, while (40, 121) lands between the piles and gives
			// TYPE_UNKNOWN.
			Deck.DeckType retType = Deck.DeckType.TYPE_UNKNOWN;

			bool bFoundDeck = false;
			bool bFoundCol = false;

			// row of decks will depend on what methods are valid...
			int nRow = 0;

			// See if lands on a deck
			if ((p_nY >= (STOCK_OFFSET_Y)) && (p_nY <= (STOCK_OFFSET_Y + CARD_HEIGHT - 5)))
			{
				nRow = 0;
				bFoundDeck = true;
			}
			else if ((p_nY >= (DISCARD_OFFSET_Y)) && (p_nY <= (DISCARD_OFFSET_Y + CARD_HEIGHT - 5)))
			{
				nRow = 1;
				bFoundDeck = true;
			}

			// See if lands within card's width
			if ((p_nX >= DISCARD_OFFSET_X) && (p_nX <= (DISCARD_OFFSET_X + CARD_WIDTH - 10)))
			{
				bFoundCol = true;
			}

			if (bFoundDeck && bFoundCol)
			{
				retType = nRow == 0 ? Deck.DeckType.TYPE_STOCK : Deck.DeckType.TYPE_DISCARD;
			}

			return retType;
		}

		// Mono repaints only direct children on Refresh, so the card panels are refreshed as well
		public override void Refresh()
		{
			base.Refresh();
			panelPilesArea.Refresh();
			panelCompPlayerLayout.Refresh();
			panelHumanPlayerLayout.Refresh();
			panelCardInPlay.Refresh();
			panelLayoutCardInPlay.Refresh();
		}

		// Update the backcolor of all owned controls
		private void UpdateBackgroundColor(Color p_bgColor)
		{
			// Sets the table colour on the panels and the count boxes; the group boxes keep their
			// own colours.
			CardTablePanel.BackColor = p_bgColor;
			panelCompPlayerLayout.BackColor = p_bgColor;
			panelCardInPlay.BackColor = p_bgColor;
			panelLayoutCardInPlay.BackColor = p_bgColor;
			panelPilesArea.BackColor = p_bgColor;
			CardsInDiscardCt.BackColor = p_bgColor;
			CardsInStockCt.BackColor = p_bgColor;
			panelHumanPlayerLayout.BackColor = p_bgColor;
		}

		// constructs a message which pulls together the hand status
		private void ShowHandStatus()
		{
			// Before any hand is counted the label shows only the total, for example "5 Hands";
			// after that it shows "2 of 5 Hands".
			sbHands.Text = m_nNbrHandsPlayed == 0 ?
							$"{TotalHandsInGame} Hands" :
							$"{NumberHandsPlayed} of {TotalHandsInGame} Hands";
		}

		// update tablet with discard/stock/player card count
		private void UpdateCardCounts()
		{
			// Also refreshes both hand scores from the board, so the status bar stays current
			// after every move.
			CardsInDiscardCt.Text = m_bdBoard.NbrCardsInDiscardPile.ToString();
			CardsInStockCt.Text = m_bdBoard.NbrCardsInStockPile.ToString();

			// how are the players doing?
			CurrHumanScore = m_bdBoard.HumanPoints;
			CurrComputerScore = m_bdBoard.ComputerPoints;
		}

		private void CheckHighScore()
		{
		}

		// persistent score functionality call this when the round ends
		private void ReportScores()
		{
			// Adds the finished hand to the scorecard. After the last hand it records the game in
			// the history, hides both buttons and sets NOT_IN_PROGRESS, and in every case saves
			// the history.
			Log = "<<< Reporting hand score >>>";

			// update our game status
			m_gsGameScore.AddHandScore(CurrentHandNumber, m_bdBoard.HumanPoints, m_bdBoard.ComputerPoints);

			// game over?
			if (TotalHandsInGame == CurrentHandNumber)
			{
				Log = "<<< Reporting game score >>>";
				// The game goes into the history only after its last hand has been added to the
				// scorecard.
				m_gslGameHistory.ReportGameFinish(m_gsGameScore);

				btnShowCards.Visible = false;
				btnDealHand.Visible = false;
				CurrGamePhase = GamePhase.NOT_IN_PROGRESS;
			}

			// persistent score history
			SaveScoreHistory();

			// clean up our results
			m_bdBoard.EndHand();

			// show on our status
			UpdateGameScores();

			// game over?
			if (TotalHandsInGame == CurrentHandNumber)
			{
				int nHumanPts = m_gsGameScore.TotalScore(GameScore.PlayerId.PLAYER_1);
				int nComputerPts = m_gsGameScore.TotalScore(GameScore.PlayerId.PLAYER_2);
				// The player with fewer points is named first in the message. Example: human 30
				// and computer 42 gives the human named first, "30 to 42".
				int nLowerPts = nHumanPts > nComputerPts ? nComputerPts : nHumanPts;
				int nHigherPts = nHumanPts > nComputerPts ? nHumanPts : nComputerPts;

				string strWinner = nHumanPts > nComputerPts ? "Computer" : NameOfOurHuman;
				string strLoser = nHumanPts > nComputerPts ? NameOfOurHuman : "Computer";

				// On a tie the human is named as winner, so human and computer both at 35 shows
				// the human's name, then "ties Computer at 35 all!".
				bool bTie = nHumanPts == nComputerPts;

				if (bTie)
				{
					CurrGameStatusMsg =$"{strWinner} ties {strLoser} at {nLowerPts} all!";
				}
				else
				{
					CurrGameStatusMsg = $"{strWinner} beats {strLoser} {nLowerPts} to {nHigherPts}";
				}
			}
		}


		#endregion

	}
}
