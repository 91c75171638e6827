using System;
using System.Drawing;
using System.Collections;
using Golf9Card.Cards;


namespace Golf9Card
{
	/// <summary>
	/// Game options
	/// </summary>
	public class Options
	{
		// legal skill levels
		public enum SkillLevel { SKILL_BEGINNER = 0x00,
								   SKILL_INTERMEDIATE = 0x01,
								   SKILL_EXPERT = 0x02 };

		protected const int PLAYER_MOVE_DELAY = 2500;

		private SkillLevel m_slSkill;

		private ArrayList m_arrCardBacks;

		public Options()
		{
			UpgradeSettings();

			// One back entry is made for each deck, all set to the current CardBack, so the list
			// length follows NbrDecks when the object is built.
			m_arrCardBacks = new ArrayList();
			for (int i=0; i<NbrDecks; ++i)
			{
				m_arrCardBacks.Add(CardBack);
			}
		}

		private static void UpgradeSettings()
		{
			// This is required for upgrading using the new .NET framework settings
			// migration versioning system.

			try
			{
				if (Properties.Settings.Default.UpgradeRequired)
				{
					// Make sure calls to Settings are done in the next statement.
					// Mono's Upgrade writes the unread settings as empty; Reset writes the defaults.
					if (Environment.OSVersion.Platform == PlatformID.Unix)
						Properties.Settings.Default.Reset();
					else
						Properties.Settings.Default.Upgrade();
					Properties.Settings.Default.Reload();

					// flag no more upgrade required on restart.
					Properties.Settings.Default.UpgradeRequired = false;
					Properties.Settings.Default.Save();
				}
			}
			catch (Exception ex)
			{
				string sMessage = string.Format("{0}\n\nTry again at next run?", ex.Message);

				if (System.Windows.Forms.MessageBox.Show(sMessage,
					System.Windows.Forms.Application.ProductName,
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Exclamation) ==
					System.Windows.Forms.DialogResult.No)
				{
					Properties.Settings.Default.UpgradeRequired = false;
					Properties.Settings.Default.Save();
				}
			}
		}

		/// <summary>
		/// The finalizer saves the settings, so unsaved changes are written out whenever the object
		/// is collected, not only on an explicit Save.
		/// </summary>
		~Options()
		{
			Save();
		}

		public void ResetToDefaultsAndSave()
		{
			Properties.Settings.Default.Reset();

			// Reset restores the default UpgradeRequired value, so the upgrade check runs again
			// before saving.
			Options.UpgradeSettings();

			this.Save();
		}


		public void Save()
		{
			Properties.Settings.Default.Save();
		}


		/// <summary>
		/// The style of card back to use.
		/// </summary>
		public CardBack CardBack
		{
			get { return (CardBack)Properties.Settings.Default.CardBack; }

			set { Properties.Settings.Default.CardBack = (Int32)value; }
		}

		/// <summary>
		/// Current player name
		/// </summary>
		public string UserName
		{
			get { return Properties.Settings.Default.UserName; }
			set { Properties.Settings.Default.UserName = value; }
		}

		/// <summary>
		/// Get/Set board backcolor
		/// </summary>
		public Color BoardColor
		{
			get { return Properties.Settings.Default.BoardColor; }
			
			set
			{
				Properties.Settings.Default.BoardColor = value;
			}
		}

		/// <summary>
		/// Get/set nbr of decks to use
		/// </summary>
		public Int32 NbrDecks { get { return Properties.Settings.Default.NumberDecks; }
						set { Properties.Settings.Default.NumberDecks = value; } }

		/// <summary>
		/// flag if we are using jokers in this game or not
		/// </summary>
		public Boolean UseJokers { get { return Properties.Settings.Default.UseJokers; }
						set { Properties.Settings.Default.UseJokers = value; } }

		/// <summary>
		/// flag if we use the current player at a new game
		/// </summary>
		public Boolean UseCurrentPlayerAtStart { get { return Properties.Settings.Default.UseCurrentPlayerAtStart; }
						set { Properties.Settings.Default.UseCurrentPlayerAtStart = value; } }

		/// <summary>
		/// flag if we prompt for player at a new game if we don't use the current player
		/// </summary>
		public Boolean PromptForPlayerAtStart { get { return Properties.Settings.Default.PromptForPlayerAtStart; }
						set { Properties.Settings.Default.PromptForPlayerAtStart = value; } }

		/// <summary>
		/// get/set the delay the computerplayer uses to make a move
		/// </summary>
		public Int32 CompPlayerDelayInMillSec { get { return Properties.Settings.Default.ComputerPlayerPauseMillSec; }
						set { Properties.Settings.Default.ComputerPlayerPauseMillSec = value; } }

		/// <summary>
		/// get/set the game skill level
		/// </summary>
		public Boolean SkillBeginner
		{
			get { return Properties.Settings.Default.IsBeginner; } 
			set {
				Properties.Settings.Default.IsBeginner = value;
				// Setting this flag to false changes nothing else. Setting it to true goes through
				// Skill, which clears the other two flags.
				if (Properties.Settings.Default.IsBeginner)
				{
					Skill = SkillLevel.SKILL_BEGINNER;
				}
			}
		}
		public Boolean SkillIntermediate
		{
			get { return Properties.Settings.Default.IsIntermediate; } 
			set {
				Properties.Settings.Default.IsIntermediate = value;
				if (Properties.Settings.Default.IsIntermediate)
				{
					Skill = SkillLevel.SKILL_INTERMEDIATE;
				}
			}
		}
		public Boolean SkillExpert
		{
			get { return Properties.Settings.Default.IsExpert; }
			set {
			  Properties.Settings.Default.IsExpert = value;
			  if (Properties.Settings.Default.IsExpert)
			  {
				  Skill = SkillLevel.SKILL_EXPERT;
			  }
			  }
		}
	
		public SkillLevel Skill
		{
			// Read from the stored flags, so the skill follows the saved settings and a reset.
			get { return SkillExpert ? SkillLevel.SKILL_EXPERT :
						SkillIntermediate ? SkillLevel.SKILL_INTERMEDIATE : SkillLevel.SKILL_BEGINNER; }
			// Each case sets exactly one of the three stored flags, so at most one skill flag is
			// true in the settings.
			set
			{
				m_slSkill = value;

				// m_slSkill is already stored before this check, so an unknown value stays in the
				// field even though the setter throws.
				switch (m_slSkill)
				{
					case SkillLevel.SKILL_BEGINNER:
						Properties.Settings.Default.IsBeginner = true;
						Properties.Settings.Default.IsIntermediate = false;
						Properties.Settings.Default.IsExpert = false;
						break;

					case SkillLevel.SKILL_INTERMEDIATE:
						Properties.Settings.Default.IsBeginner = false;
						Properties.Settings.Default.IsIntermediate = true;
						Properties.Settings.Default.IsExpert = false;
						break;

					case SkillLevel.SKILL_EXPERT:
						Properties.Settings.Default.IsBeginner = false;
						Properties.Settings.Default.IsIntermediate = false;
						Properties.Settings.Default.IsExpert = true;
						break;

					default:
						throw new ArgumentOutOfRangeException("value", value,
						                                      "Unknown Skill Level Value");
				}
			}
		}


		public ArrayList ListOfKnownPlayers
		{
			get { 
				// The getter returns a new copy each time, so changing the returned list does not
				// alter the settings until it is assigned back. A null stored collection reads as
				// an empty list.
				ArrayList arrPlayers = new ArrayList();

				foreach (string sPlayerName in Properties.Settings.Default.ListOfKnownPlayers ??
				                               new System.Collections.Specialized.StringCollection())
				{
					arrPlayers.Add(sPlayerName);
				}

				return arrPlayers; 
			}

			set
			{
				// The stored collection can be null when nothing has been saved yet, so it is
				// created before it is cleared and refilled.
				if (Properties.Settings.Default.ListOfKnownPlayers == null)
				{
					Properties.Settings.Default.ListOfKnownPlayers = new System.Collections.Specialized.StringCollection();
				}

				// CopyTo needs a string array to fill, so the elements must be strings or the copy
				// throws.
				string[] strAr = new string[value.Count];
				
				value.CopyTo(strAr);
				
				Properties.Settings.Default.ListOfKnownPlayers.Clear();
				Properties.Settings.Default.ListOfKnownPlayers.AddRange(strAr);
				// Assigned back so that Save writes the changed collection (Mono saves only assigned
				// settings).
				Properties.Settings.Default.ListOfKnownPlayers = Properties.Settings.Default.ListOfKnownPlayers;
			}
		}


		/// <summary>
		/// flag if should score all cards as highest value or not
		/// </summary>
		public Boolean AllCardsScored { get { return Properties.Settings.Default.ScoreUpAndDownCards; }
						set { Properties.Settings.Default.ScoreUpAndDownCards = value; } }


		public ArrayList CardBacks
		{
			get
			{
				// One entry per deck, also after the deck count has changed; Deck.Shuffle reads them.
				while (m_arrCardBacks.Count < NbrDecks)
					m_arrCardBacks.Add(CardBack);
				if (m_arrCardBacks.Count > NbrDecks)
					m_arrCardBacks.RemoveRange(NbrDecks, m_arrCardBacks.Count - NbrDecks);
				return m_arrCardBacks;
			}
			set { m_arrCardBacks = value; }
		}
	}
}
