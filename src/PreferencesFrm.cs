/*
 * Edits game settings through a tabbed dialog, holding some of them in its controls and some in
 * private fields, all exposed as properties that the caller sets before showing the form and reads
 * afterwards. WasCancelled starts true for each showing and only OK or Reset clears it;
 * VisibleChanged restores it, and IsResetRequested, whenever the form becomes visible. Each layout
 * of the Players page rebuilds the name list from People and rebuilds CardBacks with one entry per
 * deck. The add, rename and delete handlers copy the list box back into People. When shown
 * modeless, closing is turned into hiding so the settings persist between showings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Golf9Card.Cards;

namespace Golf9Card
{
	#region CLASS: PreferencesFrm
	public class PreferencesFrm : System.Windows.Forms.Form
	{
		#region CTORS/DTOR
		//*******************************
		public PreferencesFrm()
		{
			// Layout events can fire inside InitializeComponent (Mono), and pgPlayers_Layout
			// reads both lists.
			m_lstPeopleAr = new ArrayList();
			m_lstCardBacksAr = new ArrayList();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Starts as cancelled, and each showing starts so again (VisibleChanged). Only OK or
			// Reset clear it.
			m_bIsCancelled = true;

			// insure we have "something!!!" when starting up...
			if (m_nCardDeck == 0)
				m_nCardDeck = 1;

			// Used only by panelCardBack_Paint; created once here because the field is readonly.
			m_cdCardLibrary = new Cards.Card();
			// Defaults for values kept in fields rather than controls; CardBack and BgColor report
			// these until the caller or a chooser dialog replaces them.
			m_cbCardBack = CardBack.Flowers;
			m_cBgColor = Color.White;
			m_bIsResetRequested = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer-placed controls are disposed by base.Dispose; components is never
			// assigned in InitializeComponent, so the null check normally skips it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion	//CTORS

		#region EVENTS

		//********************************
		private void pgPlayers_Layout(object p_objSender, LayoutEventArgs p_leaEvArgs)
		{
			// update controls to reflect info...
			btnRenamePlayer.Enabled = false;
			btnDeletePlayer.Enabled = false;
			btnSetAsCurrPlayer.Enabled = false;

			// Calls the checkbox handler directly to bring the deck chooser in line with the
			// checkbox. Here the sender is the tab page, so when the box is checked, that
			// handler's Parent.Invalidate repaints the whole tab control.
			cbxAllBacksSame_CheckedChanged(p_objSender, p_leaEvArgs);

			lstUserNames.Items.Clear();
			// Sorts the caller's own ArrayList in place, because People hands out the reference.
			// Every element must be a string, or the foreach cast throws.
			m_lstPeopleAr.Sort();
			foreach (string s in m_lstPeopleAr)
				lstUserNames.Items.Add(s);
			// The current player is shown even when absent from People. It reaches People only
			// when an add, rename or delete rebuilds People from the list box.
			if (!lstUserNames.Items.Contains(PlayerName))
				lstUserNames.Items.Add(PlayerName);

			// Replaces the list that the checkbox handler above may have just filled, and any list
			// the caller assigned, with NumberCardDecks copies of the back stored as int. For
			// example, 3 decks gives [b, b, b].
			m_lstCardBacksAr = new ArrayList(NumberCardDecks);
			for(int i=0; i<NumberCardDecks;i++)
				m_lstCardBacksAr.Add((int)m_cbCardBack);

			// The IsGameInProgress setter only stores the flag, so enabling and disabling happens
			// here, at the next layout of this page.
			ConfigureInProgressSensativeControls(m_bIsGameInProgress);

		}	//End-Method: pgPlayers_Layout

		//********************************
		//********************************
		//********************************
		#region PROPERTIES
		public bool UseJokers
		{
			get	{ return cbxIncludeJokers.Checked;					}
			set	{ cbxIncludeJokers.Checked = value;					}
		}

		//********************************
		public bool IsGameInProgress
		{
			get	{ return m_bIsGameInProgress;						}
            set { m_bIsGameInProgress = value;  }
		}

		public bool IsResetRequested
		{
			get	{ return m_bIsResetRequested;						}
			set { m_bIsResetRequested = value;						}
		}


		public int CompPlayerSpeed
		{
			// The trackbar's range is 0 to 5000 (Maximum set by the designer, Minimum left at its
			// default), and TrackBar throws on a value outside that range.
			get	{ return tbCompPlayerSpeed.Value;					}
			set { tbCompPlayerSpeed.Value = value;					}
		}

		public string PlayerName
		{ 
			// The current player exists only as this label's text. Until a caller sets it, the
			// designer's placeholder text is what gets returned.
			get	{ return labelPlayerName.Text;						}
			set { labelPlayerName.Text = value;						}
		}
		
		public bool UseCurrentPlayerAtStart
		{
			get	{ return rbUseCurrentPlayerAtStart.Checked;			}
			set	{ rbUseCurrentPlayerAtStart.Checked = value;		}
		}
		public bool PromptForPlayerAtStart
		{
			get	{ return rbPromptForPlayerAtStart.Checked;			}
			set	{ rbPromptForPlayerAtStart.Checked = value;			}
		}
				
		//********************************
		public bool SkillBeginner
		{
			get	{ return rbSkillBeginner.Checked;					}
			// Setting true also unchecks the other two skill buttons, so that at most one reports
			// true.
			set	{ rbSkillBeginner.Checked = value;	
				if (rbSkillBeginner.Checked) 
				{
					rbSkillIntermediate.Checked = false;
					rbSkillExpert.Checked = false;
				}
			}
		}
		public bool SkillIntermediate
		{
			get	{ return rbSkillIntermediate.Checked;				}
			set	{ rbSkillIntermediate.Checked = value;	
				if (rbSkillIntermediate.Checked)
				{
					rbSkillBeginner.Checked = false;
					rbSkillExpert.Checked = false;
				}
			}
		}
		public bool SkillExpert
		{
			get	{ return rbSkillExpert.Checked;						}
			set	{ rbSkillExpert.Checked = value;	
					   if (rbSkillExpert.Checked)
					   {	
						rbSkillBeginner.Checked = false;
						rbSkillIntermediate.Checked = false;
					   }
					}
		}
		//********************************
		public bool AllCardsScored
		{
			get	{ return cbxAllCardsScored.Checked;					}
			set	{ cbxAllCardsScored.Checked = value;				}
		}

		//********************************
		public int NumberCardDecks
		{
			// The NumericUpDown bounds this to 1..10 and throws outside that range. Setting it
			// raises nudNbrDecks_ValueChanged, which pulls the deck chooser back within the new
			// count.
			get	{ return (int)nudNbrDecks.Value;					}
			set	{ nudNbrDecks.Value = value;						}
		}
		public Color BgColor
		{
			// Only the field changes here; the sample panel shows the new color the next time it
			// paints.
			get	{ return m_cBgColor;								}
			set	{ m_cBgColor = value;								}
		}
		public CardBack CardBack
		{
			get	{ return m_cbCardBack;								}
			set	{ m_cbCardBack = value;								}
		}
		public ArrayList CardBacks
		{
			// Hands out the live ArrayList, so the caller and the form share one object until the
			// next Players layout replaces it.
			get	{ return m_lstCardBacksAr;							}
			set	{ m_lstCardBacksAr = value;							}
		}
		public ArrayList People
		{
			// Shared by reference, and the player handlers clear and refill this same object. The
			// caller's list therefore changes at once, even if the dialog is then cancelled.
			get	{ return m_lstPeopleAr;								}
			set	{ m_lstPeopleAr = value;							}
		}

		public bool WasCancelled
		{
			get	{ return m_bIsCancelled;							}
		}

		#endregion	//PROPERTIES

		//********************************
		//********************************
		//********************************
		private void ConfigureInProgressSensativeControls(bool p_bInProgressFlag)
		{
			// Every listed control is enabled only while no game is in progress.
			bool bSensativeVal = p_bInProgressFlag ? false : true;

			lstUserNames.Enabled = bSensativeVal;
			btnAddPlayer.Enabled = bSensativeVal;
			btnResetAll.Enabled = bSensativeVal;

			rbSkillBeginner.Enabled = bSensativeVal;
			rbSkillIntermediate.Enabled = bSensativeVal;
			rbSkillExpert.Enabled = bSensativeVal;

			nudNbrDecks.Enabled = bSensativeVal;
			cbxIncludeJokers.Enabled = bSensativeVal;

		}	//End-Method: ConfigureInProgressSensativeControls

		//********************************
		private void cbxAllBacksSame_CheckedChanged(object p_objSender, EventArgs p_evArgs)
		{
			if (cbxAllBacksSame.Checked)
			{
				// Checked case: remember the chosen deck, then force the chooser to 1. Setting
				// Value to 1 fires nudChooseDeck_ValueChanged, which overwrites m_nCardDeck with
				// 1, so the saved value must be written back afterwards. For example, with the
				// chooser at 3, m_nCardDeck ends at 3, and unchecking later restores deck 3.
				int nNewVal = (int)nudChooseDeck.Value;
				nudChooseDeck.Value = 1;
				nudChooseDeck.Enabled = false;
				m_nCardDeck = nNewVal;

				// Rebuilds the list when its size disagrees with the deck count, otherwise
				// overwrites it in place. For example, an empty list with 3 decks is refilled with
				// three entries, while a 3-entry list with 3 decks keeps its object and has each
				// slot reset.
				if (m_lstCardBacksAr.Count != NumberCardDecks)
				{
					m_lstCardBacksAr.Clear();

					for (int i=0; i< NumberCardDecks; i++)
						m_lstCardBacksAr.Add(m_cbCardBack);
				}
				else
				{
					for (int i=0; i< NumberCardDecks; i++)
						m_lstCardBacksAr[i] = m_cbCardBack;
				}

				// The sender's parent is groupBox4 when the checkbox fires this handler, and
				// tabControl1 when the Players layout calls it. Either way, Invalidate(true)
				// repaints the card-back preview.
				Control c = (Control)p_objSender;
				c.Parent.Invalidate(true);
				return;
			}

			nudChooseDeck.Enabled = true;

			// Maximum is set before Value so the assignment cannot exceed it. A remembered deck
			// beyond the count is pulled down: with m_nCardDeck 5 and 3 decks, the chooser and
			// m_nCardDeck both become 3.
			nudChooseDeck.Maximum = nudNbrDecks.Value;

			if (nudChooseDeck.Maximum >= m_nCardDeck)
				nudChooseDeck.Value = m_nCardDeck;
			else
			{
				nudChooseDeck.Value = nudChooseDeck.Maximum;
				m_nCardDeck = (int)nudChooseDeck.Maximum;
			}

		}	//End-Method: cbxAllBacksSame_CheckedChanged


		//********************************
		private void btnAddPlayer_Click(object p_objSender, EventArgs p_evArgs)
		{
			// Reshows the name dialog until it returns a name not already listed, or until it is
			// cancelled. Contains compares with string equality, so a name differing only in
			// letter case is accepted.
			using (PlayerNameFrm pnf = new PlayerNameFrm())
			{
				pnf.Title = "Add New Player";
				bool bIsAdded = false;

				while (!bIsAdded)
				{
					if (pnf.ShowDialog() == DialogResult.OK)
					{
						string sName = pnf.NewName;

						if (lstUserNames.Items.Contains(sName))
						{
							MessageBox.Show(this, String.Format("Name ({0}) is already in list. Correct the name or Cancel.", sName), "Error - Name exists...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							lstUserNames.Items.Add(sName);
							bIsAdded = true;

							// People is rebuilt in list-box order, so the new name sits last until
							// the next layout sorts it.
							m_lstPeopleAr.Clear();
							foreach (string s in lstUserNames.Items)
								m_lstPeopleAr.Add(s);
						}
					}
					else
						bIsAdded = true;
				}	//EndWhile

			}	//End-Using:

		}	//End-Method: btnAddPlayer_Click
		
		//********************************
		private void lstUserNames_SelectedValueChanged(object p_objSender, EventArgs p_evArgs)
		{
			// Delete is enabled only while more than one name is listed, which keeps the list from
			// being emptied through the button.
			if (lstUserNames.SelectedIndex != -1)
			{
				btnRenamePlayer.Enabled = true;
				if (lstUserNames.Items.Count > 1)
					btnDeletePlayer.Enabled = true;

				// Set is offered only for a name other than the current player.
				btnSetAsCurrPlayer.Enabled = PlayerName != lstUserNames.Items[lstUserNames.SelectedIndex].ToString();
			}
			else
			{
				btnRenamePlayer.Enabled = 
				btnDeletePlayer.Enabled = 
				btnSetAsCurrPlayer.Enabled = false;

				// Fallback for an empty list: a default player is made current and added to the
				// list.
				if (lstUserNames.Items.Count == 0)
				{
					PlayerName = "Human Player";
					if (!lstUserNames.Items.Contains(PlayerName))
						lstUserNames.Items.Add(PlayerName);
				}
			}

		}	//End-Method: lstUserNames_SelectedValueChanged
		
		//********************************
		private void btnSetAsCurrPlayer_Click(object p_objSender, EventArgs p_evArgs)
		{
			if (lstUserNames.SelectedIndex != -1)
			{
				// Shared by the button and by a double-click on the list.
				PlayerName = lstUserNames.Items[lstUserNames.SelectedIndex].ToString();
				btnSetAsCurrPlayer.Enabled = false;
			}

		}	//End-Method: btnSetAsCurrPlayer_Click

		//********************************
		private void lstUserNames_DoubleClick(object p_objSender, EventArgs p_evArgs)
		{
			// fire the double-click as the set player button...
			btnSetAsCurrPlayer_Click(p_objSender, p_evArgs);

		}	//End-Method: lstUserNames_DoubleClick

		//********************************
		private void btnDeletePlayer_Click(object p_objSender, EventArgs p_evArgs)
		{
			if (lstUserNames.SelectedIndex != -1)
			{
				// The name is captured before removal so it can be compared with the current
				// player. If the deleted name was current, the first remaining name takes over;
				// the Delete button's enabling rule keeps at least one name left.
				string sName = lstUserNames.Items[lstUserNames.SelectedIndex].ToString();
				lstUserNames.Items.RemoveAt(lstUserNames.SelectedIndex);
			
				m_lstPeopleAr.Clear();
				foreach (string s in lstUserNames.Items)
					m_lstPeopleAr.Add(s);

				if (sName == PlayerName)
					PlayerName = lstUserNames.Items[0] as string;
			}

		}	//End-Method: btnDeletePlayer_Click

		//********************************
		private void btnRenamePlayer_Click(object p_objSender, EventArgs p_evArgs)
		{
			if (lstUserNames.SelectedIndex != -1)
			{
				string sOldName = lstUserNames.Items[lstUserNames.SelectedIndex].ToString();

				using (PlayerNameFrm pnf = new PlayerNameFrm())
				{
					pnf.PriorName = sOldName;
					pnf.Title = "Rename Player";
					bool bIsAdded = false;

					while (!bIsAdded)
					{
						if (pnf.ShowDialog() == DialogResult.OK)
						{
							string sName = pnf.NewName;
							if (lstUserNames.Items.Contains(sName))
							{
								MessageBox.Show(this, "Name ("+ sName +") is already in list. Correct the name or Cancel.", "Error - Name exists...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							else
							{
								// Add appends at the end of the unsorted list, so SelectedIndex
								// still points at the old name when it is removed next.
								lstUserNames.Items.Add(sName);
								lstUserNames.Items.RemoveAt(lstUserNames.SelectedIndex);

								// The current player follows the rename.
								if (PlayerName == sOldName)
									PlayerName = sName;

								bIsAdded = true;

								m_lstPeopleAr.Clear();
								foreach (string s in lstUserNames.Items)
									m_lstPeopleAr.Add(s);
							}

						}	//End-If:
						else
							bIsAdded = true;

					}	//End-While-Loop:
				}	//End-using:

			}	//End-If-Something-Selected:

		}	//End-Method: btnRenamePlayer_Click

		//********************************
		private void panelCardBack_Paint(object p_objSender, PaintEventArgs p_peaEventArgs)
		{
			System.Drawing.Graphics g = p_peaEventArgs.Graphics;

			// Begin and End bracket the drawing, and the finally block ensures End runs even if
			// DrawCardBack throws. Exceptions are written to the console instead of leaving the
			// Paint handler.
			m_cdCardLibrary.Begin(g);

			try
			{
				Point pt = new Point();
				pt.X = 5;
				pt.Y = 3;

				// Draws the single chosen back at a fixed offset of (5, 3) inside the panel.
				m_cdCardLibrary.DrawCardBack(pt, m_cbCardBack);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.StackTrace);
			}
			finally
			{
				m_cdCardLibrary.End();
			}


		}	//End-Method: panelCardBack_Paint

		//********************************
		private void panelBackgroundColorSample_Paint(object p_objSender, PaintEventArgs p_peaEventArgs)
		{
			// Picks up m_cBgColor at paint time, which is how changes from BgColor or the color
			// dialog reach the sample.
			panelBackgroundColorSample.BackColor = m_cBgColor;

		}	//End-Method: panelBackgroundColorSample_Paint

		//********************************
		private void btnChangeColor_Click(object p_objSender, EventArgs p_evArgs)
		{
			ColorDialog cd = new ColorDialog();
			// Only OK changes the color; cancelling the dialog leaves it untouched.
			if (cd.ShowDialog() == DialogResult.OK)
			{
				m_cBgColor = cd.Color;
				Control c = (Control)p_objSender;
				c.Parent.Invalidate(true);
			}	//End-If:

		}	//End-Method: btnChangeColor_Click

		//********************************
		private void nudChooseDeck_ValueChanged(object p_objSender, EventArgs p_evArgs)
		{
			// Tracks the chooser so that m_nCardDeck holds the last deck picked, which the
			// all-backs-same toggle saves and restores.
			m_nCardDeck = (int)nudChooseDeck.Value;
			Control c = (Control)p_objSender;
			c.Parent.Invalidate(true);

		}	//End-Method: nudChooseDeck_ValueChanged

		//********************************
		private void nudNbrDecks_ValueChanged(object p_objSender, EventArgs p_evArgs)
		{
			bool bIsDirty = false;

			// When the deck count drops below the chosen deck, the chooser is lowered first and
			// only then is Maximum lowered. For example, going from 5 decks to 3 with deck 4
			// chosen gives deck 3 and a maximum of 3. Raising the count only grows Maximum and
			// needs no repaint.
			if (nudChooseDeck.Value > nudNbrDecks.Value)
			{
				nudChooseDeck.Value = nudNbrDecks.Value;
				bIsDirty = true;
			}

			nudChooseDeck.Maximum = nudNbrDecks.Value;

			if (bIsDirty)
			{
				Control c = (Control)p_objSender;
				c.Parent.Invalidate(true);
			}

		}	//End-Method: nudNbrDecks_ValueChanged

		//********************************
		private void btnChangeCardBack_Click(object p_objSender, EventArgs p_evArgs)
		{
			CardChooserFrm cardChooser = new CardChooserFrm();
			
			cardChooser.ShowDialog();
			// Only a confirmed choice replaces the back; the parent is invalidated so the preview
			// redraws it.
			if (!cardChooser.IsCanceled)
			{
				m_cbCardBack = cardChooser.NewBack;
				Control c = (Control)p_objSender;
				c.Parent.Invalidate(true);
			}	//End-If:
			cardChooser.Dispose();

		}	//End-Method: btnChangeCardBack_Click

		//********************************
		private void btnResetAll_Click(object p_objSender, EventArgs p_evArgs)
		{
			// we have to call callback to clear everything, but we don't want to
			// say it was cancelled, in this case...
			m_bIsResetRequested = true;
			// The Reset button's DialogResult is OK, so the click also closes a modal dialog. The
			// caller then sees WasCancelled false and IsResetRequested true.
			m_bIsCancelled = false;

		}	//End-Method: btnResetAll_Click

		//********************************
		private void btnOK_Click(object p_objSender, EventArgs p_evArgs)
		{
			// The Cancel button has no click handler, so Cancel, Escape or the close box all leave
			// the flag true.
			m_bIsCancelled = false;

		}	//End-Method: btnOK_Click
		//********************************
		private void PreferencesFrm_FormClosing(object p_objSender, FormClosingEventArgs p_fcEvArgs)
		{
			// A form shown with ShowDialog is only hidden when it closes, so the instance still
			// lives for the caller to read; cancelling that close would leave the owner disabled.
			if (Modal)
				return;
			// Shown modeless, the close is cancelled and the form hidden instead, so its fields
			// and control values carry over to the next time it is shown.
			p_fcEvArgs.Cancel = true;
			// The hide raises VisibleChanged, but the flags are reset only when the form becomes
			// visible again.
			this.Hide();

		}	//End-Method: PreferencesFrm_FormClosing

		//********************************
		private void PreferencesFrm_VisibleChanged(object p_objSender, EventArgs p_evArgs)
		{
			// A hidden dialog shown again must not report the choice made at its last showing.
			if (Visible)
			{
				m_bIsCancelled = true;
				m_bIsResetRequested = false;
			}

		}	//End-Method: PreferencesFrm_VisibleChanged

		#endregion	//EVENTS


		#region MEMBER VARIABLES

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage pgPlayers;
		private System.Windows.Forms.RadioButton rbPromptForPlayerAtStart;
		private System.Windows.Forms.RadioButton rbUseCurrentPlayerAtStart;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnDeletePlayer;
		private System.Windows.Forms.Button btnRenamePlayer;
		private System.Windows.Forms.Button btnAddPlayer;
		private System.Windows.Forms.Button btnSetAsCurrPlayer;
		private System.Windows.Forms.ListBox lstUserNames;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label labelPlayerName;
		private System.Windows.Forms.TabPage PgRules;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbFourSquareCardsCount;
		private System.Windows.Forms.CheckBox cbCallerNotLowScore;
		private System.Windows.Forms.CheckBox cbRearrangeCards;
		private System.Windows.Forms.TabPage pgCustomize;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TrackBar tbCompPlayerSpeed;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton rbSkillExpert;
		private System.Windows.Forms.RadioButton rbSkillIntermediate;
		private System.Windows.Forms.RadioButton rbSkillBeginner;
		private System.Windows.Forms.CheckBox cbxAllCardsScored;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnChangeColor;
		private System.Windows.Forms.Panel panelBackgroundColorSample;
		private System.Windows.Forms.TabPage pgDecks;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox cbxIncludeJokers;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox cbxAllBacksSame;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.NumericUpDown nudChooseDeck;
		private System.Windows.Forms.Panel panelCardBack;
		private System.Windows.Forms.NumericUpDown nudNbrDecks;
		private System.Windows.Forms.Button btnChangeCardBack;
		private System.Windows.Forms.TabPage pgNetwork;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnResetAll;
		private System.Windows.Forms.Label label5;

		// we use this so we can minimize people calling us to grab library each time they need something..
		// plus, it has very useful functions...
		private readonly Cards.Card m_cdCardLibrary;

		/// <summary>
		/// The 1-based deck number last picked in the chooser. It is kept through toggles of the
		/// all-backs-same checkbox and pulled down when it exceeds the deck count.
		/// </summary>
		private int m_nCardDeck;

		/// <summary>
		/// Stored only; read by pgPlayers_Layout to disable controls during a game.
		/// </summary>
		private bool m_bIsGameInProgress;
		private bool m_bIsResetRequested;
		private Color m_cBgColor;
		private CardBack m_cbCardBack;
		/// <summary>
		/// Holds one back per deck, rebuilt on every Players layout.
		/// </summary>
		private ArrayList m_lstCardBacksAr;
		/// <summary>
		/// Player names; the handlers keep it equal to the list box contents.
		/// </summary>
		private ArrayList m_lstPeopleAr;
		private bool m_bIsCancelled;

		#endregion	//MEMBER VARIABLES

		#region WINDOWS FORM DESIGNER GENERATED CODE

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesFrm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.pgPlayers = new System.Windows.Forms.TabPage();
			this.rbPromptForPlayerAtStart = new System.Windows.Forms.RadioButton();
			this.rbUseCurrentPlayerAtStart = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnDeletePlayer = new System.Windows.Forms.Button();
			this.btnRenamePlayer = new System.Windows.Forms.Button();
			this.btnAddPlayer = new System.Windows.Forms.Button();
			this.btnSetAsCurrPlayer = new System.Windows.Forms.Button();
			this.lstUserNames = new System.Windows.Forms.ListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelPlayerName = new System.Windows.Forms.Label();
			this.PgRules = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.cbFourSquareCardsCount = new System.Windows.Forms.CheckBox();
			this.cbCallerNotLowScore = new System.Windows.Forms.CheckBox();
			this.cbRearrangeCards = new System.Windows.Forms.CheckBox();
			this.pgCustomize = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbCompPlayerSpeed = new System.Windows.Forms.TrackBar();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.rbSkillExpert = new System.Windows.Forms.RadioButton();
			this.rbSkillIntermediate = new System.Windows.Forms.RadioButton();
			this.rbSkillBeginner = new System.Windows.Forms.RadioButton();
			this.cbxAllCardsScored = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnChangeColor = new System.Windows.Forms.Button();
			this.panelBackgroundColorSample = new System.Windows.Forms.Panel();
			this.pgDecks = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cbxIncludeJokers = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbxAllBacksSame = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.nudChooseDeck = new System.Windows.Forms.NumericUpDown();
			this.panelCardBack = new System.Windows.Forms.Panel();
			this.nudNbrDecks = new System.Windows.Forms.NumericUpDown();
			this.btnChangeCardBack = new System.Windows.Forms.Button();
			this.pgNetwork = new System.Windows.Forms.TabPage();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnResetAll = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.pgPlayers.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.PgRules.SuspendLayout();
			this.pgCustomize.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbCompPlayerSpeed)).BeginInit();
			this.groupBox6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pgDecks.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudChooseDeck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNbrDecks)).BeginInit();
			this.pgNetwork.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.pgPlayers);
			this.tabControl1.Controls.Add(this.PgRules);
			this.tabControl1.Controls.Add(this.pgCustomize);
			this.tabControl1.Controls.Add(this.pgDecks);
			this.tabControl1.Controls.Add(this.pgNetwork);
			this.tabControl1.ItemSize = new System.Drawing.Size(46, 18);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(440, 256);
			this.tabControl1.TabIndex = 0;
			// 
			// pgPlayers
			// 
			this.pgPlayers.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pgPlayers.Controls.Add(this.rbPromptForPlayerAtStart);
			this.pgPlayers.Controls.Add(this.rbUseCurrentPlayerAtStart);
			this.pgPlayers.Controls.Add(this.groupBox3);
			this.pgPlayers.Controls.Add(this.groupBox2);
			this.pgPlayers.Location = new System.Drawing.Point(4, 22);
			this.pgPlayers.Name = "pgPlayers";
			this.pgPlayers.Size = new System.Drawing.Size(432, 230);
			this.pgPlayers.TabIndex = 3;
			this.pgPlayers.Text = "Players";
			this.pgPlayers.Layout += new System.Windows.Forms.LayoutEventHandler(this.pgPlayers_Layout);
			// 
			// rbPromptForPlayerAtStart
			// 
			this.rbPromptForPlayerAtStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbPromptForPlayerAtStart.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rbPromptForPlayerAtStart.Location = new System.Drawing.Point(208, 48);
			this.rbPromptForPlayerAtStart.Name = "rbPromptForPlayerAtStart";
			this.rbPromptForPlayerAtStart.Size = new System.Drawing.Size(208, 24);
			this.rbPromptForPlayerAtStart.TabIndex = 2;
			this.rbPromptForPlayerAtStart.Text = "Prompt for player name at start";
			// 
			// rbUseCurrentPlayerAtStart
			// 
			this.rbUseCurrentPlayerAtStart.Checked = true;
			this.rbUseCurrentPlayerAtStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbUseCurrentPlayerAtStart.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rbUseCurrentPlayerAtStart.Location = new System.Drawing.Point(208, 16);
			this.rbUseCurrentPlayerAtStart.Name = "rbUseCurrentPlayerAtStart";
			this.rbUseCurrentPlayerAtStart.Size = new System.Drawing.Size(208, 24);
			this.rbUseCurrentPlayerAtStart.TabIndex = 1;
			this.rbUseCurrentPlayerAtStart.TabStop = true;
			this.rbUseCurrentPlayerAtStart.Text = "Use this player each program start";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnDeletePlayer);
			this.groupBox3.Controls.Add(this.btnRenamePlayer);
			this.groupBox3.Controls.Add(this.btnAddPlayer);
			this.groupBox3.Controls.Add(this.btnSetAsCurrPlayer);
			this.groupBox3.Controls.Add(this.lstUserNames);
			this.groupBox3.Location = new System.Drawing.Point(24, 80);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(384, 144);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Player List";
			// 
			// btnDeletePlayer
			// 
			this.btnDeletePlayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeletePlayer.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.btnDeletePlayer.Location = new System.Drawing.Point(264, 80);
			this.btnDeletePlayer.Name = "btnDeletePlayer";
			this.btnDeletePlayer.Size = new System.Drawing.Size(88, 24);
			this.btnDeletePlayer.TabIndex = 4;
			this.btnDeletePlayer.Text = "Delete";
			this.btnDeletePlayer.Click += new System.EventHandler(this.btnDeletePlayer_Click);
			// 
			// btnRenamePlayer
			// 
			this.btnRenamePlayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRenamePlayer.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.btnRenamePlayer.Location = new System.Drawing.Point(264, 48);
			this.btnRenamePlayer.Name = "btnRenamePlayer";
			this.btnRenamePlayer.Size = new System.Drawing.Size(88, 24);
			this.btnRenamePlayer.TabIndex = 3;
			this.btnRenamePlayer.Text = "Rename...";
			this.btnRenamePlayer.Click += new System.EventHandler(this.btnRenamePlayer_Click);
			// 
			// btnAddPlayer
			// 
			this.btnAddPlayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddPlayer.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.btnAddPlayer.Location = new System.Drawing.Point(264, 16);
			this.btnAddPlayer.Name = "btnAddPlayer";
			this.btnAddPlayer.Size = new System.Drawing.Size(88, 24);
			this.btnAddPlayer.TabIndex = 2;
			this.btnAddPlayer.Text = "Add...";
			this.btnAddPlayer.Click += new System.EventHandler(this.btnAddPlayer_Click);
			// 
			// btnSetAsCurrPlayer
			// 
			this.btnSetAsCurrPlayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSetAsCurrPlayer.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.btnSetAsCurrPlayer.Location = new System.Drawing.Point(16, 112);
			this.btnSetAsCurrPlayer.Name = "btnSetAsCurrPlayer";
			this.btnSetAsCurrPlayer.Size = new System.Drawing.Size(176, 24);
			this.btnSetAsCurrPlayer.TabIndex = 1;
			this.btnSetAsCurrPlayer.Text = "Set as Current Player";
			this.btnSetAsCurrPlayer.Click += new System.EventHandler(this.btnSetAsCurrPlayer_Click);
			// 
			// lstUserNames
			// 
			this.lstUserNames.CausesValidation = false;
			this.lstUserNames.Location = new System.Drawing.Point(8, 16);
			this.lstUserNames.Name = "lstUserNames";
			this.lstUserNames.Size = new System.Drawing.Size(224, 82);
			this.lstUserNames.TabIndex = 0;
			this.lstUserNames.DoubleClick += new System.EventHandler(this.lstUserNames_DoubleClick);
			this.lstUserNames.SelectedValueChanged += new System.EventHandler(this.lstUserNames_SelectedValueChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.labelPlayerName);
			this.groupBox2.Location = new System.Drawing.Point(24, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(168, 48);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Current Player";
			// 
			// labelPlayerName
			// 
			this.labelPlayerName.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.labelPlayerName.Location = new System.Drawing.Point(24, 24);
			this.labelPlayerName.Name = "labelPlayerName";
			this.labelPlayerName.Size = new System.Drawing.Size(128, 16);
			this.labelPlayerName.TabIndex = 9;
			this.labelPlayerName.Text = "{person here}";
			// 
			// PgRules
			// 
			this.PgRules.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.PgRules.Controls.Add(this.label1);
			this.PgRules.Controls.Add(this.cbFourSquareCardsCount);
			this.PgRules.Controls.Add(this.cbCallerNotLowScore);
			this.PgRules.Controls.Add(this.cbRearrangeCards);
			this.PgRules.Location = new System.Drawing.Point(4, 22);
			this.PgRules.Name = "PgRules";
			this.PgRules.Size = new System.Drawing.Size(432, 230);
			this.PgRules.TabIndex = 0;
			this.PgRules.Text = "Rules";
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Check the boxes to enable any of these additional rules:";
			// 
			// cbFourSquareCardsCount
			// 
			this.cbFourSquareCardsCount.Enabled = false;
			this.cbFourSquareCardsCount.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbFourSquareCardsCount.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cbFourSquareCardsCount.Location = new System.Drawing.Point(40, 144);
			this.cbFourSquareCardsCount.Name = "cbFourSquareCardsCount";
			this.cbFourSquareCardsCount.Size = new System.Drawing.Size(368, 24);
			this.cbFourSquareCardsCount.TabIndex = 2;
			this.cbFourSquareCardsCount.Text = "Four like cards in 2x2 square subtract 25 points from hands score";
			// 
			// cbCallerNotLowScore
			// 
			this.cbCallerNotLowScore.Enabled = false;
			this.cbCallerNotLowScore.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbCallerNotLowScore.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cbCallerNotLowScore.Location = new System.Drawing.Point(40, 98);
			this.cbCallerNotLowScore.Name = "cbCallerNotLowScore";
			this.cbCallerNotLowScore.Size = new System.Drawing.Size(368, 28);
			this.cbCallerNotLowScore.TabIndex = 1;
			this.cbCallerNotLowScore.Text = "If \"Calling\" player does not have lowest score then player gets highest players s" +
				"core for that hand";
			// 
			// cbRearrangeCards
			// 
			this.cbRearrangeCards.Enabled = false;
			this.cbRearrangeCards.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbRearrangeCards.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cbRearrangeCards.Location = new System.Drawing.Point(40, 64);
			this.cbRearrangeCards.Name = "cbRearrangeCards";
			this.cbRearrangeCards.Size = new System.Drawing.Size(368, 16);
			this.cbRearrangeCards.TabIndex = 0;
			this.cbRearrangeCards.Text = "Players can rearrange up-cards at start of game";
			// 
			// pgCustomize
			// 
			this.pgCustomize.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pgCustomize.Controls.Add(this.groupBox7);
			this.pgCustomize.Controls.Add(this.groupBox6);
			this.pgCustomize.Controls.Add(this.cbxAllCardsScored);
			this.pgCustomize.Controls.Add(this.groupBox1);
			this.pgCustomize.Location = new System.Drawing.Point(4, 22);
			this.pgCustomize.Name = "pgCustomize";
			this.pgCustomize.Size = new System.Drawing.Size(432, 230);
			this.pgCustomize.TabIndex = 1;
			this.pgCustomize.Text = "Customize";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label3);
			this.groupBox7.Controls.Add(this.label4);
			this.groupBox7.Controls.Add(this.tbCompPlayerSpeed);
			this.groupBox7.Location = new System.Drawing.Point(24, 104);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(192, 72);
			this.groupBox7.TabIndex = 4;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Speed of Computer Play";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Slow";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(144, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Fast";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbCompPlayerSpeed
			// 
			this.tbCompPlayerSpeed.Location = new System.Drawing.Point(8, 16);
			this.tbCompPlayerSpeed.Maximum = 5000;
			this.tbCompPlayerSpeed.Name = "tbCompPlayerSpeed";
			this.tbCompPlayerSpeed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tbCompPlayerSpeed.Size = new System.Drawing.Size(176, 45);
			this.tbCompPlayerSpeed.SmallChange = 10;
			this.tbCompPlayerSpeed.TabIndex = 3;
			this.tbCompPlayerSpeed.TickFrequency = 500;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.rbSkillExpert);
			this.groupBox6.Controls.Add(this.rbSkillIntermediate);
			this.groupBox6.Controls.Add(this.rbSkillBeginner);
			this.groupBox6.Location = new System.Drawing.Point(248, 24);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(152, 120);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Computer Player Skill";
			// 
			// rbSkillExpert
			// 
			this.rbSkillExpert.Enabled = false;
			this.rbSkillExpert.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSkillExpert.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rbSkillExpert.Location = new System.Drawing.Point(24, 88);
			this.rbSkillExpert.Name = "rbSkillExpert";
			this.rbSkillExpert.Size = new System.Drawing.Size(112, 16);
			this.rbSkillExpert.TabIndex = 2;
			this.rbSkillExpert.Text = "Expert";
			// 
			// rbSkillIntermediate
			// 
			this.rbSkillIntermediate.Enabled = false;
			this.rbSkillIntermediate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSkillIntermediate.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rbSkillIntermediate.Location = new System.Drawing.Point(24, 60);
			this.rbSkillIntermediate.Name = "rbSkillIntermediate";
			this.rbSkillIntermediate.Size = new System.Drawing.Size(112, 16);
			this.rbSkillIntermediate.TabIndex = 1;
			this.rbSkillIntermediate.Text = "Intermediate";
			// 
			// rbSkillBeginner
			// 
			this.rbSkillBeginner.Checked = true;
			this.rbSkillBeginner.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSkillBeginner.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.rbSkillBeginner.Location = new System.Drawing.Point(24, 32);
			this.rbSkillBeginner.Name = "rbSkillBeginner";
			this.rbSkillBeginner.Size = new System.Drawing.Size(112, 16);
			this.rbSkillBeginner.TabIndex = 0;
			this.rbSkillBeginner.TabStop = true;
			this.rbSkillBeginner.Text = "Beginner";
			// 
			// cbxAllCardsScored
			// 
			this.cbxAllCardsScored.Enabled = false;
			this.cbxAllCardsScored.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxAllCardsScored.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cbxAllCardsScored.Location = new System.Drawing.Point(24, 192);
			this.cbxAllCardsScored.Name = "cbxAllCardsScored";
			this.cbxAllCardsScored.Size = new System.Drawing.Size(232, 24);
			this.cbxAllCardsScored.TabIndex = 1;
			this.cbxAllCardsScored.Text = "Include face-down cards in Player Scores";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnChangeColor);
			this.groupBox1.Controls.Add(this.panelBackgroundColorSample);
			this.groupBox1.Location = new System.Drawing.Point(24, 24);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(192, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Background Color";
			// 
			// btnChangeColor
			// 
			this.btnChangeColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnChangeColor.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.btnChangeColor.Location = new System.Drawing.Point(96, 24);
			this.btnChangeColor.Name = "btnChangeColor";
			this.btnChangeColor.Size = new System.Drawing.Size(80, 24);
			this.btnChangeColor.TabIndex = 1;
			this.btnChangeColor.Text = "Change...";
			this.btnChangeColor.Click += new System.EventHandler(this.btnChangeColor_Click);
			// 
			// panelBackgroundColorSample
			// 
			this.panelBackgroundColorSample.BackColor = System.Drawing.Color.Green;
			this.panelBackgroundColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelBackgroundColorSample.Location = new System.Drawing.Point(16, 24);
			this.panelBackgroundColorSample.Name = "panelBackgroundColorSample";
			this.panelBackgroundColorSample.Size = new System.Drawing.Size(56, 24);
			this.panelBackgroundColorSample.TabIndex = 0;
			this.panelBackgroundColorSample.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBackgroundColorSample_Paint);
			// 
			// pgDecks
			// 
			this.pgDecks.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pgDecks.Controls.Add(this.groupBox4);
			this.pgDecks.Location = new System.Drawing.Point(4, 22);
			this.pgDecks.Name = "pgDecks";
			this.pgDecks.Size = new System.Drawing.Size(432, 230);
			this.pgDecks.TabIndex = 2;
			this.pgDecks.Text = "Decks";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cbxIncludeJokers);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.cbxAllBacksSame);
			this.groupBox4.Controls.Add(this.groupBox5);
			this.groupBox4.Controls.Add(this.nudNbrDecks);
			this.groupBox4.Controls.Add(this.btnChangeCardBack);
			this.groupBox4.Location = new System.Drawing.Point(8, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(408, 200);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Setup Card Decks";
			// 
			// cbxIncludeJokers
			// 
			this.cbxIncludeJokers.Checked = true;
			this.cbxIncludeJokers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxIncludeJokers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxIncludeJokers.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cbxIncludeJokers.Location = new System.Drawing.Point(16, 136);
			this.cbxIncludeJokers.Name = "cbxIncludeJokers";
			this.cbxIncludeJokers.Size = new System.Drawing.Size(104, 32);
			this.cbxIncludeJokers.TabIndex = 100;
			this.cbxIncludeJokers.Text = "Include Jokers in Decks";
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.label2.Location = new System.Drawing.Point(64, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 24);
			this.label2.TabIndex = 99;
			this.label2.Text = "Decks";
			// 
			// cbxAllBacksSame
			// 
			this.cbxAllBacksSame.Checked = true;
			this.cbxAllBacksSame.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxAllBacksSame.Enabled = false;
			this.cbxAllBacksSame.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbxAllBacksSame.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cbxAllBacksSame.Location = new System.Drawing.Point(16, 78);
			this.cbxAllBacksSame.Name = "cbxAllBacksSame";
			this.cbxAllBacksSame.Size = new System.Drawing.Size(112, 32);
			this.cbxAllBacksSame.TabIndex = 5;
			this.cbxAllBacksSame.Text = "All Decks have same back";
			this.cbxAllBacksSame.CheckedChanged += new System.EventHandler(this.cbxAllBacksSame_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.nudChooseDeck);
			this.groupBox5.Controls.Add(this.panelCardBack);
			this.groupBox5.Location = new System.Drawing.Point(160, 16);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(128, 168);
			this.groupBox5.TabIndex = 3;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Configured Cardback";
			// 
			// nudChooseDeck
			// 
			this.nudChooseDeck.Location = new System.Drawing.Point(24, 128);
			this.nudChooseDeck.Maximum = new decimal(new int[] {
																   10,
																   0,
																   0,
																   0});
			this.nudChooseDeck.Minimum = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.nudChooseDeck.Name = "nudChooseDeck";
			this.nudChooseDeck.Size = new System.Drawing.Size(80, 21);
			this.nudChooseDeck.TabIndex = 1;
			this.nudChooseDeck.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudChooseDeck.Value = new decimal(new int[] {
																 1,
																 0,
																 0,
																 0});
			this.nudChooseDeck.ValueChanged += new System.EventHandler(this.nudChooseDeck_ValueChanged);
			// 
			// panelCardBack
			// 
			this.panelCardBack.Location = new System.Drawing.Point(24, 24);
			this.panelCardBack.Name = "panelCardBack";
			this.panelCardBack.Size = new System.Drawing.Size(80, 102);
			this.panelCardBack.TabIndex = 0;
			this.panelCardBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCardBack_Paint);
			// 
			// nudNbrDecks
			// 
			this.nudNbrDecks.Location = new System.Drawing.Point(16, 32);
			this.nudNbrDecks.Maximum = new decimal(new int[] {
																 10,
																 0,
																 0,
																 0});
			this.nudNbrDecks.Minimum = new decimal(new int[] {
																 1,
																 0,
																 0,
																 0});
			this.nudNbrDecks.Name = "nudNbrDecks";
			this.nudNbrDecks.Size = new System.Drawing.Size(48, 21);
			this.nudNbrDecks.TabIndex = 1;
			this.nudNbrDecks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNbrDecks.Value = new decimal(new int[] {
															   3,
															   0,
															   0,
															   0});
			this.nudNbrDecks.ValueChanged += new System.EventHandler(this.nudNbrDecks_ValueChanged);
			// 
			// btnChangeCardBack
			// 
			this.btnChangeCardBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnChangeCardBack.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.btnChangeCardBack.Location = new System.Drawing.Point(296, 144);
			this.btnChangeCardBack.Name = "btnChangeCardBack";
			this.btnChangeCardBack.Size = new System.Drawing.Size(88, 24);
			this.btnChangeCardBack.TabIndex = 4;
			this.btnChangeCardBack.Text = "Change...";
			this.btnChangeCardBack.Click += new System.EventHandler(this.btnChangeCardBack_Click);
			// 
			// pgNetwork
			// 
			this.pgNetwork.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pgNetwork.Controls.Add(this.label5);
			this.pgNetwork.Location = new System.Drawing.Point(4, 22);
			this.pgNetwork.Name = "pgNetwork";
			this.pgNetwork.Size = new System.Drawing.Size(432, 230);
			this.pgNetwork.TabIndex = 4;
			this.pgNetwork.Text = "Network";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(376, 275);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(295, 275);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnResetAll
			// 
			this.btnResetAll.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnResetAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnResetAll.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.btnResetAll.Location = new System.Drawing.Point(16, 274);
			this.btnResetAll.Name = "btnResetAll";
			this.btnResetAll.Size = new System.Drawing.Size(136, 24);
			this.btnResetAll.TabIndex = 1;
			this.btnResetAll.Text = "Reset to Defaults";
			this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Enabled = false;
			this.label5.Location = new System.Drawing.Point(120, 99);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(180, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "* Multiplayer via Network, coming...";
			// 
			// PreferencesFrm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(463, 310);
			this.Controls.Add(this.btnResetAll);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PreferencesFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "9-Card Golf Preferences";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreferencesFrm_FormClosing);
			this.VisibleChanged += new System.EventHandler(this.PreferencesFrm_VisibleChanged);
			this.tabControl1.ResumeLayout(false);
			this.pgPlayers.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.PgRules.ResumeLayout(false);
			this.pgCustomize.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbCompPlayerSpeed)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.pgDecks.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudChooseDeck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudNbrDecks)).EndInit();
			this.pgNetwork.ResumeLayout(false);
			this.pgNetwork.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion	//Windows Form Designer generated code
	}
	#endregion	//CLASS
}
