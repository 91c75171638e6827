/*
 * Represents one cell of a 3x3 card layout: its row, column, card index and face-up flag. North,
 * South, East and West each clone this cell, step one row or column, and refill the card and face
 * flag from caller-supplied arrays indexed [row, col]. A step that leaves the grid yields card -1,
 * face down. IsJokerOrKing considers only face-up cards.
 */
using Golf9Card.Cards;

namespace Golf9Card
{
	internal class LayoutLocation
	{
		private int m_nRow;
		private int m_nCol;
		private int m_nCard;
		private bool m_bIsFaceUp;

		public LayoutLocation(int p_nRow, int p_nCol, bool p_bFaceUpFlag, int p_nCard)
		{
			m_nRow = p_nRow;
			m_nCol = p_nCol;
			m_nCard = p_nCard;
			m_bIsFaceUp = p_bFaceUpFlag;
		}

		public int CardIndex
		{ get { return m_nCard; } }

		public CardRank CardRank
		{ get { return Card.RankFromCardIndex(m_nCard); } }

		public bool IsFaceUp
		{ get { return m_bIsFaceUp; } }
		public bool IsFaceDown
		{ get { return false == this.IsFaceUp; } }

		public bool IsJokerOrKing
		{
			get
			{
				// A face-down cell returns false even if its card index is a Joker or King.
				if( true == m_bIsFaceUp )
				{
					if (CardRank.Joker == Card.RankFromCardIndex(m_nCard) 
						|| CardRank.King == Card.RankFromCardIndex(m_nCard))
					{
						return true;
					}
					return false;
				}
				return false;
			}
		}
		public bool IsWithinLayout
		{
			get
			{
				bool bIsInLayout = true;
				// Valid rows and columns run 0 to 2; for example row 3 or column -1 lies outside.
				if( m_nRow < 0 || m_nRow > 2) { bIsInLayout = false; }
				if( m_nCol < 0 || m_nCol > 2) { bIsInLayout = false; }
				return bIsInLayout;
			}
		}
		public int Row { get { return m_nRow; } set { m_nRow = value; } }
		public int Col { get { return m_nCol; } set { m_nCol = value; } }

		public LayoutLocation North(ref int[,] p_nCardAr, ref bool[,] p_bFaceUpAr)
		{
			// MemberwiseClone copies the fields, so this location is left unchanged and only the
			// copy moves.
			LayoutLocation locNorth = (LayoutLocation)this.MemberwiseClone();
			locNorth.Row -= 1;
			if( true == locNorth.IsWithinLayout )
			{
				// The card and face flag are reread from the arrays, because the clone still holds
				// this cell's values.
				locNorth.m_nCard = p_nCardAr[locNorth.Row, locNorth.Col];
				locNorth.m_bIsFaceUp = p_bFaceUpAr[locNorth.Row, locNorth.Col];
			}
			else
			{
				// Off-grid neighbors get card -1 and face down, so callers can test IsWithinLayout
				// before using CardIndex.
				locNorth.m_nCard = -1;
				locNorth.m_bIsFaceUp = false;
			}
			return locNorth;
		}
		public LayoutLocation South(ref int[,] p_nCardAr, ref bool[,] p_bFaceUpAr)
		{
			LayoutLocation locSouth = (LayoutLocation)this.MemberwiseClone();
			// Stepping south from row 2 gives row 3, which falls outside the layout.
			locSouth.Row += 1;
			if( true == locSouth.IsWithinLayout )
			{
				locSouth.m_nCard = p_nCardAr[locSouth.Row, locSouth.Col];
				locSouth.m_bIsFaceUp = p_bFaceUpAr[locSouth.Row, locSouth.Col];
			}
			else
			{
				locSouth.m_nCard = -1;
				locSouth.m_bIsFaceUp = false;
			}
			return locSouth;
		}
		public LayoutLocation East(ref int[,] p_nCardAr, ref bool[,] p_bFaceUpAr)
		{
			LayoutLocation locEast = (LayoutLocation)this.MemberwiseClone();
			// Stepping east from column 2 gives column 3, which falls outside the layout.
			locEast.Col += 1;
			if( true == locEast.IsWithinLayout )
			{
				locEast.m_nCard = p_nCardAr[locEast.Row, locEast.Col];
				locEast.m_bIsFaceUp = p_bFaceUpAr[locEast.Row, locEast.Col];
			}
			else
			{
				locEast.m_nCard = -1;
				locEast.m_bIsFaceUp = false;
			}
			return locEast;
		}
		public LayoutLocation West(ref int[,] p_nCardAr, ref bool[,] p_bFaceUpAr)
		{
			LayoutLocation locWest = (LayoutLocation)this.MemberwiseClone();
			// Stepping west from column 0 gives column -1, which falls outside the layout.
			locWest.Col -= 1;
			if( true == locWest.IsWithinLayout )
			{
				locWest.m_nCard = p_nCardAr[locWest.Row, locWest.Col];
				locWest.m_bIsFaceUp = p_bFaceUpAr[locWest.Row, locWest.Col];
			}
			else
			{
				locWest.m_nCard = -1;
				locWest.m_bIsFaceUp = false;
			}
			return locWest;
		}
	}
}
