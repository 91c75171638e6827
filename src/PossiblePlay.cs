/*
 * A candidate move at one layout cell, with a score the caller assigns. CompareTo orders plays
 * from highest score to lowest, so sorting a list puts the best play first. CardScore reports the
 * card's value only when the card is face up.
 */
using System;

namespace Golf9Card
{
	public class PossiblePlay : IComparable
	{
		private readonly int m_nRow;
		private readonly int m_nCol;
		private readonly bool m_bIsFaceUp;
		private readonly int m_nCard;
		private int m_nScore;

		public PossiblePlay(int p_nRow, int p_nCol, bool p_bFlgFaceUp, int p_nCard)
		{
			m_nRow = p_nRow;
			m_nCol = p_nCol;
			m_bIsFaceUp = p_bFlgFaceUp;
			m_nCard = p_nCard;
		}

		public bool IsFaceUp
		{ get { return m_bIsFaceUp; } }

		public int CardIndex
		{ get { return m_nCard; } }

		public int CardScore
		{
			get
			{
				if( false == m_bIsFaceUp )
				{
					// Face-down cards report -1 instead of looking up the card's value.
					return -1;
				}
				return Layout.GetCardValue(m_nCard);
			}
		}

		public int Score
		{
			get { return m_nScore; }
			set
			{
				m_nScore = value;
			}
		}

		public int Row
		{ get { return m_nRow; } }

		public int Column
		{ get { return m_nCol; } }

		public override string ToString()
		{
			string strFaceUp = (m_bIsFaceUp ? "FaceUp" : "FaceDown");
			return string.Format(" - RC[{0},{1}] {2} Score={3}", Row, Column, strFaceUp, Score);
		}

		public int CompareTo(object p_objRhs)
		{
			if( !(p_objRhs is PossiblePlay) )
			{
				throw new ArgumentException("CompareTo() obj must be of type 'PossiblePlay'");
			}
			// Negating the difference sorts in descending order: with this 10 and the other 4 the
			// result is -6, so this play sorts first.
			PossiblePlay playRhs = (PossiblePlay)p_objRhs;
			// highest score sorts first
			return -(this.Score - playRhs.Score);
		}
	}
}
