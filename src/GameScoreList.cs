using System;
using System.Collections;
using System.Xml.Serialization;

namespace Golf9Card
{
	/// <summary>
	/// Description of GameScoreList.
	/// </summary>
	[Serializable()]
	[XmlRoot("ListOfGames"), XmlInclude(typeof(GameScore)),
	 XmlInclude(typeof(HandScore))]
	public class GameScoreList : ICollection, IEnumerable, IEnumerator
	{
		/// <summary>
		/// The list keeps no type check, and the cast in the indexer fails if anything other than a
		/// GameScore is added.
		/// </summary>
		private ArrayList m_lstGameScoreAr;
		/// <summary>
		/// This cursor is shared by Reset, Current and MoveNext, so only one walk through the list
		/// can be in progress at a time.
		/// </summary>
		private int m_nCurrIdx;
		
		/// <summary>
		/// GameScoreList constructor...
		/// </summary>
		public GameScoreList()
		{
			m_lstGameScoreAr = new ArrayList();
			m_nCurrIdx = 0;
		}

		/// <summary>
		/// Clear all games in the list
		/// </summary>
		public void Clear()
		{
			m_lstGameScoreAr.Clear();
		}
		
		/// <summary>
		/// Accept a game score, add it to the list.
		/// </summary>
		/// <param name="p_gsNewGame"></param>
		public void ReportGameFinish(GameScore p_gsNewGame)
		{
			m_lstGameScoreAr.Add(p_gsNewGame);
		}
	
		/// <summary>
		/// Sorts GameScoreList
		/// </summary>
		public void Sort()
		{
			m_lstGameScoreAr.Sort();
		}
		
		/// <summary>
		/// Get the GameScores
		/// </summary>
		[XmlArray("GameScores")]
		public GameScore[] GameScores
		{
			set
			{
				// The XML deserializer assigns this property, and clearing first keeps earlier
				// entries from being merged with loaded ones.
				m_lstGameScoreAr.Clear();
				m_lstGameScoreAr.AddRange(value);
			}
			get
			{
				// A new array is returned each time, so changing its elements does not change the
				// list itself.
				GameScore[] gsGames = new GameScore[m_lstGameScoreAr.Count];
				if (m_lstGameScoreAr.Count > 0)
					m_lstGameScoreAr.CopyTo(gsGames, 0);
				return gsGames;
			}
		}

		#region IEnumerator Members

		/// <summary>
		/// Resets GameScoreList to first game
		/// </summary>
		public void Reset()
		{
			m_nCurrIdx = 0;
		}
		
		/// <summary>
		/// Gets the current game
		/// </summary>
		public object Current
		{
			get
			{
				// The cursor starts on the first game rather than before it, so Current is valid
				// before any MoveNext call and throws on an empty list.
				return m_lstGameScoreAr[m_nCurrIdx];
			}
		}

		/// <summary>
		/// Advances GameScoreList to the next game
		/// </summary>
		public bool MoveNext()
		{
			// MoveNext returns false on the last game and leaves the cursor there.
			if (m_nCurrIdx < (m_lstGameScoreAr.Count - 1))
			{
				++m_nCurrIdx;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Indexer - returns a GameScore
		/// </summary>
		/// <param name="p_nIndex"></param>
		/// <returns></returns>
		public GameScore this[int p_nIndex]
		{
			get
			{
				return (GameScore)m_lstGameScoreAr[p_nIndex];
			}
		}
		
		#endregion IEnumerator Members

		#region IEnumerable Members

		/// <summary>
		/// Copies according to an index
		/// </summary>
		/// <param name="p_arArray"></param>
		/// <param name="p_nIndex"></param>
		public void CopyTo(Array p_arArray, int p_nIndex)
		{
			m_lstGameScoreAr.CopyTo(p_arArray, p_nIndex);
		}
		
		/// <summary>
		/// The number of games in the list
		/// </summary>
		[XmlIgnore]
		public int Count
		{
			get
			{
				return m_lstGameScoreAr.Count;
			}
		}
		
		/// <summary>
		/// Is the List synchronized? ***NEVER***
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Answers the list itself
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return this;
			}
		}
		
		/// <summary>
		/// Return an enumerator
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			// The returned enumerator is the inner list's own and is separate from the Current and
			// MoveNext cursor.
			return m_lstGameScoreAr.GetEnumerator();
		}

		public void Add(GameScore p_objNewGameScore)
		{
			m_lstGameScoreAr.Add(p_objNewGameScore);
		}
		
		#endregion IEnumerable Members

	}
}
