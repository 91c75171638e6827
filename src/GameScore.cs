/*
 * Holds one two-player game's per-hand scores in an array sized to the planned hand count, filled
 * in order by AddHandScore. Totals and the winner are derived only from the hands scored so far,
 * and the lower total wins. The type round-trips through XmlSerializer, with names, hand count and
 * start time as attributes and the hands as an array whose setter recounts the scored hands. The
 * active flag is not serialized, so a loaded game keeps the parameterless constructor's inactive
 * state.
 */
using System;
using System.Xml.Serialization;

namespace Golf9Card
{
	[Serializable]
	[XmlRoot("GameScore")]
	[XmlInclude(typeof(HandScore))]
	public class GameScore : IComparable
	{
		#region Private Members
		private string			m_strPlayer1Name;
		private string			m_strPlayer2Name;
		private int				m_nTotalHands;
		private int				m_nNbrHandsScored;
		private DateTime		m_dtDatePlayed;
		private bool			m_bIsActive;
		private HandScore[]		m_hsScoresAr;
		#endregion

		#region Public Accessors

		[XmlIgnore]
		public string Players
		{
			get
			{
				return string.Format("{0} vs. {1}", m_strPlayer1Name, m_strPlayer2Name);
			}
		}

		[XmlAttribute]
		public int HandCount
		{
			get
			{
				return m_nTotalHands;
			}
			set
			{
				m_nTotalHands = value;
			}
		}

		[XmlAttribute]
		public DateTime GameStartTime
		{
			get
			{
				return m_dtDatePlayed;
			}
			set
			{
				m_dtDatePlayed = value;
			}

		}

		[XmlAttribute]
		public string Player1Name
		{
			get
			{
				return m_strPlayer1Name;
			}
			set
			{
				m_strPlayer1Name = value;
			}
		}

		[XmlAttribute]
		public string Player2Name
		{
			get
			{
				return m_strPlayer2Name;
			}
			set
			{
				m_strPlayer2Name = value;
			}
		}

		[XmlIgnore]
		public string WinningPlayerName
		{
			get
			{
				// Lower total wins; a tie names Player 2.
				return (TotalScore(PlayerId.PLAYER_1) >= TotalScore(PlayerId.PLAYER_2) ? Player2Name : Player1Name);
			}
		}

		[XmlIgnore]
		public int WinningScore
		{
			get
			{
				// The smaller of the two totals; LosingScore gives the larger, so on a tie both
				// return the same value.
				return (TotalScore(PlayerId.PLAYER_1) >= TotalScore(PlayerId.PLAYER_2) ? TotalScore(PlayerId.PLAYER_2) : TotalScore(PlayerId.PLAYER_1));
			}
		}

		[XmlIgnore]
		public int LosingScore
		{
			get
			{
				return (TotalScore(PlayerId.PLAYER_1) <= TotalScore(PlayerId.PLAYER_2) ? TotalScore(PlayerId.PLAYER_2) : TotalScore(PlayerId.PLAYER_1)  );
			}
		}

		[XmlArray]
		public HandScore[] HandScores
		{
			get
			{
				return m_hsScoresAr;
			}
			set
			{
				m_hsScoresAr = value;
				// Hands are scored in order, so the deserialized hands up to the first empty slot
				// (a game ended early) count as scored, and totals cover those.
				int nFirstUnscored = Array.IndexOf(m_hsScoresAr, null);
				m_nNbrHandsScored = nFirstUnscored < 0 ? m_hsScoresAr.Length : nFirstUnscored;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// -1 counts mark an object not yet filled by XmlSerializer; the HandScores setter then
		/// replaces the scored count.
		/// </summary>
		public GameScore()
		{
			// used for Serialization
			m_strPlayer1Name = string.Empty;
			m_strPlayer2Name = string.Empty;
			m_nTotalHands	 = -1;
			m_dtDatePlayed   = DateTime.MinValue;
			m_bIsActive		 = false;
			m_nNbrHandsScored = -1;
			m_hsScoresAr		= new HandScore[0];
		}

		public GameScore(string p_strPlayer1Name, string p_strPlayer2Name, int p_nHands)
		{
			m_strPlayer1Name = p_strPlayer1Name;
			m_strPlayer2Name = p_strPlayer2Name;
			m_nTotalHands	 = p_nHands;
			m_dtDatePlayed   = System.DateTime.Now; 
			m_bIsActive		 = true;
			m_nNbrHandsScored = 0;
			// The array length equals the hand count, and an AddHandScore call past that length
			// throws from the array index.
			m_hsScoresAr		=  new HandScore[p_nHands];
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Stores the scores in the next empty slot, so hands are filled in the order of the calls.
		/// </summary>
		public void AddHandScore(int p_nHand, int p_nPlayer1Score, int p_nPlayer2Score)
		{
			if (m_bIsActive)
			{
				m_hsScoresAr[m_nNbrHandsScored] = new HandScore();
				m_hsScoresAr[m_nNbrHandsScored].SetScores(p_nPlayer1Score, p_nPlayer2Score);

				m_nNbrHandsScored++;
			}
			else
			{
				throw new ApplicationException("Can't add hand scores to completed game");
			}
		}

		/// <summary>
		/// Only blocks further AddHandScore calls; scores already stored stay in place.
		/// </summary>
		public void ForceGameEnd()
		{
			m_bIsActive = false;
		}

		/// <summary>
		/// Returns 0 for hands not yet scored, so an unplayed hand reads the same as a hand scored
		/// 0. An index that is scored but at or past HandCount throws. Example: with 3 hands
		/// scored, HandScore(5, PLAYER_1) returns 0.
		/// </summary>
		public int HandScore(int p_nHandIdx, PlayerId p_pidPlayerNbr)
		{
			int		nResult=0;

			if ((m_nNbrHandsScored > 0) && (p_nHandIdx <= m_nNbrHandsScored-1))
			{
				if (p_nHandIdx < HandCount)
				{
					switch (p_pidPlayerNbr)
					{
						case PlayerId.PLAYER_1:
							nResult = m_hsScoresAr[p_nHandIdx].Player1Score;
							break;
			
						case PlayerId.PLAYER_2:
							nResult = m_hsScoresAr[p_nHandIdx].Player2Score;
							break;

						default:
							throw new ArgumentException("[CODE] Invalid player number must be [1,2]");
					}
				}
				else
				{
					throw new ArgumentException("[CODE] Invalid hand index - not in range of this game");
				}
			}

			return nResult;
		}

		/// <summary>
		/// Sums only the first m_nNbrHandsScored hands; an unknown PlayerId throws only once at
		/// least one hand is scored.
		/// </summary>
		public int TotalScore(PlayerId p_pidPlayerNbr)
		{
			int		nResult=0;

			for (int i=0; i<m_nNbrHandsScored; i++)
			{
				switch (p_pidPlayerNbr)
				{
					case PlayerId.PLAYER_1:
						nResult += m_hsScoresAr[i].Player1Score;
						break;
			
					case PlayerId.PLAYER_2:
						nResult += m_hsScoresAr[i].Player2Score;
						break;

					default:
						throw new ArgumentException("[CODE] Invalid player number must be [1,2]");
				}
			}

			return nResult;
		}
		#endregion

		#region IComparable Members
		int IComparable.CompareTo(object p_objRhs)
		{
			if (!(p_objRhs is GameScore))
			{
				throw new ArgumentException("obj must be of type 'GameScore'");
			}

			GameScore rhs = (GameScore) p_objRhs;

			// The arguments are reversed, so sorting orders games newest first.
			return DateTime.Compare(rhs.GameStartTime, GameStartTime);
		}
		#endregion

		/// <summary>
		/// These values match the "[1,2]" range in the exception messages.
		/// </summary>
		public enum PlayerId 
		{ 
			PLAYER_1    = 1, 
			PLAYER_2    = 2
		}
	}
}
