using System;
using System.Collections;
using System.Text;
using Golf9Card.Cards;

namespace Golf9Card
{
	/// <summary>
	/// Description of Layout.
	/// </summary>
	/// <remarks>
	/// A Layout consists of 9 cards -- each of which can be face up or face down.  In
	/// layout terms, each is either 'present' or 'absent'.
	/// Present Face-Up Cards have a rank.
	/// </remarks>
	class Layout
	{
		public const int CARD_NOT_PRESENT = -2;
		public const int CARD_FACEDOWN = -1;
		
		//index of card in play
		private int[,] m_nCardsAr;
		// card-back index for each card
		private readonly int[,] m_nCardBacksAr;
		//true if card is face-up
		private bool[,] m_bIsFaceUpAr;							
		//number of cards
		private int m_nNbrCardsPresent;							
		//board (needed to reshuffle the discard pile as necessary)
		private readonly Board m_bdBoard;
		//used to determine when to take certain 'short-cuts' when AI plays
		private readonly Options m_oOptions;

		public Layout(Board p_bdBoard, ref Options p_optOptions)
		{
			m_bdBoard = p_bdBoard;
			m_oOptions = p_optOptions;
			
			m_nCardsAr = new int[3,3];
			m_nCardBacksAr = new int[3,3];
			m_bIsFaceUpAr = new bool[3,3];
			Reset();
		}

        public string LogMsg
        {
            set { m_bdBoard.LogMsg = value;}
        }

		/// <summary>
		/// Gets a value indicating whether this instance is cards in layout.
		/// </summary>
		/// <value><c>true</c> if this instance is cards in layout; otherwise, <c>false</c>.</value>
		public bool IsCardsInLayout
		{
			get
			{
				return m_nNbrCardsPresent > 0 ? true : false;
			}
		}

		/// <summary>
		/// Gets the number of cards.
		/// </summary>
		/// <value>The number of cards.</value>
		public int NumberOfCards
		{
			get
			{
				return m_nNbrCardsPresent;
			}
		}
		
		/// <summary>
		/// Assign 9 cards to the layout. It may be that the number of cards in the 
		/// 'Stock' -- which has just been shuffled -- is less than the number needed for deal.
		/// If so, the cards in the 'Stock' are placed into the 'Discard' which is then shuffled
		/// into the 'Stock'.
		/// </summary>
		public void Deal(Deck p_dkStockCards)
		{
			// Reset clears every slot to not-present and face down, so a redeal never keeps cards
			// or face-up state from the previous hand.
			Reset();
			for (int r = 0; r < 3; r++)
			{
				for (int c = 0; c < 3; c++)
				{
					// The stock is topped up while it still holds at least nine cards, before the
					// nine draws for this deal could exhaust it.
					if (p_dkStockCards.NumberOfCards < Board.RESHUFFLE_DISCARDS_LIMIT)
					{
						m_bdBoard.ReshuffleDiscardPileContents();
					}
					int iCardBack;
					// Cards are dealt face down; the face-up array stays false until FlipCard or
					// TurnOverStartCards turns them.
					m_nCardsAr[r, c] = p_dkStockCards.GetNextCard(out iCardBack);
                    m_nCardBacksAr[r, c] = iCardBack;
                    ++m_nNbrCardsPresent;
				}
			}
		}

		/// <summary>
		/// Gets the card at given row and column
		/// </summary>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <returns></returns>
		public int GetCard(int p_nRow, int p_nCol)
		{
			int nCard;

			// A removed slot reports not-present even when its face-up flag is set, so callers can
			// tell an empty slot from a face-down card.
			if (m_nCardsAr[p_nRow, p_nCol] == CARD_NOT_PRESENT)
				nCard = CARD_NOT_PRESENT;
			else
			{
				nCard = (m_bIsFaceUpAr[p_nRow, p_nCol])
					? m_nCardsAr[p_nRow, p_nCol]
					: CARD_FACEDOWN;
			}
			return nCard;
		}
		
		/// <summary>
		/// Flips the card at the given location
		/// </summary>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		public void FlipCard(int p_nRow, int p_nCol)
		{
			// This toggles rather than sets, so calling it twice on one slot turns the card back
			// face down.
			m_bIsFaceUpAr[p_nRow, p_nCol] = !m_bIsFaceUpAr[p_nRow, p_nCol];
		}

		/// <summary>
		/// Turns every face-down card face up
		/// </summary>
		public void TurnUpAllCards()
		{
			for (int nRow = 0; nRow < 3; nRow++)
			{
				for (int nCol = 0; nCol < 3; nCol++)
				{
					// Only face-down slots are flipped, because FlipCard toggles and would
					// otherwise turn face-up cards back down.
					if (!IsCardFaceUp(nRow, nCol))
						FlipCard(nRow, nCol);
				}
			}
		}

		/// <summary>
		/// Answers 'true' if card at location is both face-up and is present
		/// </summary>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <returns></returns>
		public bool IsCountable(int p_nRow, int p_nCol)
		{
			// Face-down cards and empty slots both count as zero in the corner, side and middle
			// values.
			if (!m_bIsFaceUpAr[p_nRow, p_nCol] || m_nCardsAr[p_nRow, p_nCol] == CARD_NOT_PRESENT)
				return false;

			return true;
		}

		/// <summary>
		/// Gets the layout 'value' by combining all corners, all sides and the middle
		/// to answer a number...
		/// </summary>
		/// <returns></returns>
		public int GetLayoutPoints()
		{
			// Each position is scored by its own rule, so a card that matches a neighbour adds 0.
			// For example, with corner 7, side 7 and middle 5 face up and the rest face down, the
			// total is 0 + 0 + 5 = 5.
			int nLytPoints = 0;

			nLytPoints += CornerValue(0,0);
			nLytPoints += CornerValue(0,2);
			nLytPoints += CornerValue(2,0);
			nLytPoints += CornerValue(2,2);
			
			nLytPoints += SideValue(0,1);
			nLytPoints += SideValue(1,0);
			nLytPoints += SideValue(1,2);
			nLytPoints += SideValue(2,1);
			
			nLytPoints += MiddleValue(1,1);
			
			return nLytPoints;
		}

		/// <summary>
		/// Removes a card from the layout
		/// </summary>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <param name="p_nCardBack">card-back of the card</param>
		/// <returns>integer id of card</returns>
		public int RemoveCard(int p_nRow, int p_nCol, out int p_nCardBack)
		{
			int nRemovedCard = m_nCardsAr[p_nRow, p_nCol];
			// The slot is marked empty before the caller receives the index, so GetCard and
			// IsCountable treat it as not present from here on.
			m_nCardsAr[p_nRow, p_nCol] = CARD_NOT_PRESENT;
            p_nCardBack = m_nCardBacksAr[p_nRow, p_nCol];
			m_nCardBacksAr[p_nRow, p_nCol] = CARD_NOT_PRESENT;
			// Clearing the face-up flag keeps GetUpturnedCardCount from counting a slot that no
			// longer holds a card.
			m_bIsFaceUpAr[p_nRow, p_nCol] = false;			// No longer present...
			return nRemovedCard;
		}
		
		/// <summary>
		///Remove all the cards in the Layout 
		///</summary>
		/// <remarks>Each removed card is added to the given discard pile.</remarks>
		public void DiscardLayout(Deck p_dkDiscardPile)
		{
			for (int nRow = 0; nRow < 3; nRow++)
			{
				for (int nCol = 0; nCol < 3; nCol++)
				{
					int nBack;
					int nIndex = RemoveCard(nRow, nCol, out nBack);
					p_dkDiscardPile.DiscardCard(nIndex, nBack);
				}
			}
			// The count is reset once here because RemoveCard itself never decrements it.
			m_nNbrCardsPresent = 0;
		}

		public void SetCard(int p_nRow, int p_nCol, int p_nCardIndex, int p_nCardBack)
		{
			// A card placed on the layout is always face up, and the present-card count is left
			// unchanged.
			m_nCardsAr[p_nRow, p_nCol] = p_nCardIndex;
			m_nCardBacksAr[p_nRow, p_nCol] = p_nCardBack;
			m_bIsFaceUpAr[p_nRow, p_nCol] = true;
		}
		
		/// <summary>
		/// Answers 'true' if layout contains a card of the same rank as the one
		/// being tested.
		/// </summary>
		/// <param name="p_nCard"></param>
		/// <returns></returns>
		public bool IsMatchingCard(int p_nCard)
		{
			bool bMatch = false;
			// This builds and scores the full play list, so a rank counts as matching only if at
			// least one adjacent play scores 1 or more.
			ArrayList lstMoves = GetMatchingPlays(p_nCard);
			if (lstMoves.Count > 0)
				bMatch = true;
			return bMatch;
		}

		/// <summary>
		/// Answers whether the card in the given position is face up (present)
		/// </summary>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <returns></returns>
		public bool IsCardFaceUp(int p_nRow, int p_nCol)
		{
			return m_bIsFaceUpAr[p_nRow, p_nCol];
		}
		
		/// <summary>
		/// Gets the rank of the card at a given location
		/// </summary>
		/// <param name="p_llPosn">location</param>
		/// <returns>Rank</returns>
		public CardRank GetRank(LayoutLocation p_llPosn)
		{
			// Face-down slots still hold real card indexes, so this guard keeps their rank hidden
			// from callers.
			if (!IsCardFaceUp(p_llPosn.Row, p_llPosn.Col))
				throw new ApplicationException("Error Trying to get Rank of face-down card");
			return Card.RankFromCardIndex(m_nCardsAr[p_llPosn.Row, p_llPosn.Col]);
		}
		
		/// <summary>
		/// Answers on ordered list of 'Points' to play a single card (read: NonMatching)
		/// </summary>
		/// <param name="p_nCardToPlay"></param>
		/// <returns></returns>
		public ArrayList GetSingleCardPlays(int p_nCardToPlay)
		{
			int[,] sAsgnScore = new int[3, 3];
			// Only positions whose face-up card is worth more than the card in hand are offered,
			// so each play lowers the layout total.
			int nCardToPlayValue = GetCardValue(p_nCardToPlay);
			ArrayList lstPlays = new ArrayList();

			for (int r = 0; r < 3; r++)
			{
				for (int c = 0; c < 3; c++)
				{
					// Each score starts at 1. A corner then adds 2 plus its card value, a side
					// adds 1 plus its card value, and the middle adds only its value. For example,
					// a corner Queen scores 1 + 2 + 10 = 13.
					sAsgnScore[r, c] = 1;
					if (!IsCardFaceUp(r, c))
						sAsgnScore[r, c] = 0; // Wasted move!!
					else if (GetCardValue(m_nCardsAr[r, c]) <= nCardToPlayValue)
						sAsgnScore[r, c] = 0;
					// Validate CORNER!
					else if ((r == 0 || r == 2) && (c == 0 || c == 2))
					{
						// A corner already worth 0 through a match is not replaced, since
						// replacing it would lose that match.
						if (CornerValue(r, c) == 0)
							sAsgnScore[r, c] = 0;
						else
						{
							sAsgnScore[r, c] += 2;
							sAsgnScore[r, c] += GetCardValue(m_nCardsAr[r, c]);
							lstPlays.Add(new PossiblePlay(r, c, true, -1));
							((PossiblePlay)lstPlays[lstPlays.Count - 1]).Score = sAsgnScore[r, c];
						}
					}
					// Validate MIDDLE
					else if (r == 1 && c == 1)
					{
						if (MiddleValue(r, c) == 0)
							sAsgnScore[r, c] = 0;
						else
						{
							sAsgnScore[r, c] += GetCardValue(m_nCardsAr[r, c]);
							lstPlays.Add(new PossiblePlay(r, c, true, -1));
							((PossiblePlay)lstPlays[lstPlays.Count - 1]).Score = sAsgnScore[r, c];
						}
					}
					// Validate SIDE 
					else if (SideValue(r, c) == 0)
						sAsgnScore[r, c] = 0;
					else
					{
						sAsgnScore[r, c] += 1;
						sAsgnScore[r, c] += GetCardValue(m_nCardsAr[r, c]);
						lstPlays.Add(new PossiblePlay(r, c, true, -1));
						((PossiblePlay)lstPlays[lstPlays.Count - 1]).Score = sAsgnScore[r, c];
					}
				}
			}
			LogMsg = "/--GetSingleCardPlays Score Matrix--\\";
			for (int r = 0; r < 3; r++)
			{
				LogMsg = string.Format("{0} {1} {2}", sAsgnScore[r, 0], sAsgnScore[r, 1], sAsgnScore[r, 2]);
			}
			LogMsg = "\\--GetSingleCardPlays Score Matrix--/";
			// With eight cards up and nothing better, the last face-down card is played only if
			// the total with the card in hand stays under 4. For example, 2 + 1 = 3 qualifies.
			if (lstPlays.Count == 0 && GetUpturnedCardCount() == 8)
			{
				int r = -1;
				int c = -1;
				bool bFound = false;
				for (int rr = 0; rr < 3; rr++)
				{
					for (int cc = 0; cc < 3; cc++)
					{
						if (!IsCardFaceUp(rr, cc))
						{
							r = rr;
							c = cc;
							bFound = true;
							break;
						}
					}
					if (bFound)
						break;
				}
				if (GetLayoutPoints() + GetCardValue(p_nCardToPlay) < 4)
				{
					lstPlays.Add(new PossiblePlay(r, c, false, -1));
				    ((PossiblePlay)lstPlays[lstPlays.Count - 1]).Score = 1;
				}
			}
			// Sort depends on PossiblePlay's comparison, which decides whether the best score
			// comes first.
			if (lstPlays.Count > 1)
				lstPlays.Sort();
			return lstPlays;
		}
		
		/// <summary>
		/// Answers with a list of 'Plays' that don't match the opponents TopCard 
		/// in rank -- matching plays are handled in a parallel, and subsequently
		/// incorporated into a list of both forms of plays
		/// </summary>
		/// <param name="p_nCardToPlay"></param>
		/// <param name="p_nFaceDownCt">the number of face down cards</param>
		/// <param name="p_nCurrentScore">the current layout points</param>
		public ArrayList GetNonMatchingPlays(int p_nCardToPlay, int p_nFaceDownCt,
		                                     int p_nCurrentScore)
		{
			int[,] sAsgnScore= new int[3,3];
			ArrayList lstPossiblePlays = new ArrayList();
			// With exactly one face-down card left and a current score above 4, face-down slots
			// are no longer offered, so the hand does not finish while behind.
			bool bIsLastFaceDownCard = (p_nFaceDownCt == 1);
			bool bInPlay = (bIsLastFaceDownCard && p_nCurrentScore > 4) ? false : true;

            LogMsg = bInPlay ? "** faceDown inPlay **" : "** NOT Playing FaceDown last card **";

			for (int r = 0; r < 3; r++)
			{
				for (int c = 0; c < 3; c++)
				{
					sAsgnScore[r,c] = 1;

					// Jokers and Kings are never played on
					if (IsJokerOrKing(r, c))
						sAsgnScore[r, c] = 0;
					else
					{
						// CORNER
						if ((r == 0 || r == 2) && (c == 0 || c == 2))
						{
							if (IsCardFaceUp(r, c) && CornerValue(r, c) == 0)
								sAsgnScore[r, c] = 0;
							else if (IsCardFaceUp(r, c))
							{
								sAsgnScore[r, c] += 2;
								sAsgnScore[r, c] += GetCardValue(m_nCardsAr[r, c]);
								lstPossiblePlays.Add(new PossiblePlay(r, c, 
								                                      IsCardFaceUp(r, c), -1));
								((PossiblePlay)lstPossiblePlays[lstPossiblePlays.Count - 1]).Score 
									= sAsgnScore[r, c];
							}
							else if (bInPlay)
							{
								// A face-down corner scores 1 + 22 = 23 and a face-down side 1 +
								// 21 = 22, above any face-up corner (at most 1 + 2 + 10 = 13), so
								// hidden slots rank first.
								sAsgnScore[r, c] += 22;
								lstPossiblePlays.Add(new PossiblePlay(r, c, IsCardFaceUp(r, c), -1));
								((PossiblePlay)lstPossiblePlays[lstPossiblePlays.Count -
								                                1]).Score = sAsgnScore[r, c];
							}
						}
						// MIDDLE
						else if (r == 1 && c == 1)
						{
							if (IsCardFaceUp(r, c) && MiddleValue(r, c) == 0)
								sAsgnScore[r, c] = 0;
							else
							{
								// A face-down middle keeps the base score of 1, and a face-up
								// middle also stays at 1, so the middle always ranks below the
								// sides and corners.
								if (IsCardFaceUp(r, c) || (!IsCardFaceUp(r, c) && bInPlay != false))
								{
									lstPossiblePlays.Add(new PossiblePlay(r, c, IsCardFaceUp(r, c), -1));
									((PossiblePlay)lstPossiblePlays[lstPossiblePlays.Count -
									                                1]).Score = sAsgnScore[r, c];
								}
							}
						}
						// Must be SIDE
						else 
						{
							if (IsCardFaceUp(r, c) && SideValue(r, c) == 0)
								sAsgnScore[r, c] = 0;
							else if (IsCardFaceUp(r, c))
							{
								sAsgnScore[r, c] += 1;
								sAsgnScore[r, c] += GetCardValue(m_nCardsAr[r, c]);
								lstPossiblePlays.Add(new PossiblePlay(r, c, IsCardFaceUp(r, c), -1));
								((PossiblePlay)lstPossiblePlays[lstPossiblePlays.Count -
								                                1]).Score = sAsgnScore[r, c];
							} else
							{
								// The side score is raised even when the slot is not offered, so
								// the logged matrix shows 22 for that position.
								sAsgnScore[r, c] += 21;
								if (bInPlay)
								{
									lstPossiblePlays.Add(new PossiblePlay(r, c, IsCardFaceUp(r, c), -1));
									((PossiblePlay)lstPossiblePlays[lstPossiblePlays.Count -
									                                1]).Score = sAsgnScore[r, c];
								}
							}
						}
					}
				}
			}
			LogMsg = "/--GetNonMatchingPlays Score Matrix--\\";
			for (int r = 0; r < 3; r++)
			{
				LogMsg = string.Format("{0} {1} {2}",sAsgnScore[r, 0], sAsgnScore[r, 1], sAsgnScore[r, 2]);
			}
			LogMsg = "\\--GetNonMatchingPlays Score Matrix--/";
			if (lstPossiblePlays.Count > 1)
				lstPossiblePlays.Sort();

			return lstPossiblePlays;
		}
		
		/// <summary>
		/// Returns a list of plays that match the top card of the other players discard pile
		/// </summary>
		/// <param name="p_nCardToPlay"></param>
		/// <returns></returns>
		public ArrayList GetMatchingPlays(int p_nCardToPlay)
		{
			CardRank rankToMatch = Card.RankFromCardIndex(p_nCardToPlay);
			ArrayList lstMatchingMoves = new ArrayList();
			for (int r = 0; r < 3; r++)
			{
				for (int c = 0; c < 3; c++)
				{
					// Plays are generated on the neighbours of each face-up card that matches the
					// rank, since placing the card beside it forms a match.
					if (IsCardFaceUp(r, c) &&
					    (Card.RankFromCardIndex(m_nCardsAr[r, c]) == rankToMatch))
					{
						// We have a match...
						LayoutLocation llPosn = new LayoutLocation(r, c,
						                                           m_bIsFaceUpAr[r, c],
						                                           m_nCardsAr[r, c]);
						LayoutLocation llNorth = llPosn.North(ref m_nCardsAr, ref m_bIsFaceUpAr);
						if (llNorth.IsWithinLayout && !llNorth.IsJokerOrKing)
						{
							// Two matching cards can share a neighbour, and this check keeps that
							// slot from being listed twice.
							if (!LocationAlreadyInPlayList(llNorth.Row, llNorth.Col,
							                               ref lstMatchingMoves))
							{
								// A face-up neighbour of the same rank already matches, so it is
								// never offered as a target.
								if (llNorth.IsFaceDown || (llNorth.IsFaceUp
								                           && llNorth.CardRank != rankToMatch))
								{
									lstMatchingMoves.Add(new PossiblePlay(llNorth.Row, llNorth.Col,
									                                      llNorth.IsFaceUp,
									                                      llNorth.CardIndex));
								}
							}
						}
						
						LayoutLocation llSouth = llPosn.South(ref m_nCardsAr, ref m_bIsFaceUpAr);
						if (llSouth.IsWithinLayout && !llSouth.IsJokerOrKing)
						{
							if (!LocationAlreadyInPlayList(llSouth.Row, llSouth.Col,
							                               ref lstMatchingMoves))
							{
								if (llSouth.IsFaceDown || (llSouth.IsFaceUp
								                           && llSouth.CardRank != rankToMatch))
								{
									lstMatchingMoves.Add(new PossiblePlay(llSouth.Row, llSouth.Col,
									                                      llSouth.IsFaceUp,
									                                      llSouth.CardIndex));

								}
							}
						}
						
						LayoutLocation llEast = llPosn.East(ref m_nCardsAr, ref m_bIsFaceUpAr);
						if (llEast.IsWithinLayout && !llEast.IsJokerOrKing)
						{
							if (!LocationAlreadyInPlayList(llEast.Row, llEast.Col, 
							                               ref lstMatchingMoves))
							{
								if (llEast.IsFaceDown || (llEast.IsFaceUp
								                          && llEast.CardRank != rankToMatch))
								{
								
									lstMatchingMoves.Add(new PossiblePlay(llEast.Row, llEast.Col,
									                                      llEast.IsFaceUp,
									                                      llEast.CardIndex));
								}
							}
						}

						LayoutLocation llWest = llPosn.West(ref m_nCardsAr, ref m_bIsFaceUpAr);
						if (llWest.IsWithinLayout && !llWest.IsJokerOrKing)
						{
							if (!LocationAlreadyInPlayList(llWest.Row, llWest.Col,
							                               ref lstMatchingMoves))
							{
								if (llWest.IsFaceDown || (llWest.IsFaceUp
								                          && llWest.CardRank != rankToMatch))
								{
								
									lstMatchingMoves.Add(new PossiblePlay(llWest.Row, llWest.Col,
									                                      llWest.IsFaceUp,
									                                      llWest.CardIndex));
								}
							}
						}
					}
				}
			}
			if (lstMatchingMoves.Count > 0)
				ScoreMatchingPlays(ref lstMatchingMoves, rankToMatch);
            // The list is walked from the end so that RemoveAt does not shift entries that are
            // still to be checked.
            for (int i = lstMatchingMoves.Count - 1; i >= 0; i--)
            {
				if (((PossiblePlay)lstMatchingMoves[i]).Score < 1)
				{
					lstMatchingMoves.RemoveAt(i);
				}
            }
           
			if (lstMatchingMoves.Count > 1)
				lstMatchingMoves.Sort();
			return lstMatchingMoves;
		}
		
		/// <summary>
		/// Answers whether the given location is already present
		/// in the play list.
		/// </summary>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <param name="p_lstMovesAr"></param>
		/// <returns></returns>
		public bool LocationAlreadyInPlayList(int p_nRow, int p_nCol,
		                                      ref ArrayList p_lstMovesAr)
		{
			bool bPresent = false;
			if (p_lstMovesAr.Count > 0)
			{
				foreach(PossiblePlay mv in p_lstMovesAr)
				{
					if (mv.Row == p_nRow && mv.Column == p_nCol)
					{
						bPresent = true;
						break;
					}
				}
			}
			return bPresent;
		}

		/// <summary>
		/// Answers 'true' if the card at that location is face up and a Joker or King
		/// </summary>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <returns></returns>
		public bool IsJokerOrKing(int p_nRow, int p_nCol)
		{
			// Face-down slots return false even when they hold a Joker or King, because their rank
			// is not known to the player.
			return IsCardFaceUp(p_nRow, p_nCol) && 
				((Card.RankFromCardIndex(m_nCardsAr[p_nRow, p_nCol]) == CardRank.Joker) ||
				(Card.RankFromCardIndex(m_nCardsAr[p_nRow, p_nCol]) == CardRank.King));
		}
		
		/// <summary>
		/// Turn over cards at the start -- if skill levels set such that it is so...
		/// </summary>
		public void TurnOverStartCards()
		{
			// A new Random is created on each call; calls made very close together can get the
			// same seed on this framework.
			Random rndNbrs = new Random();
			int nRow;
			int nCol;
			int nNbr;
			bool bHasBeenFlipped;

			switch (m_oOptions.Skill)
			{
			case Options.SkillLevel.SKILL_BEGINNER:
				// 3 times: we need to turn over a card
				for (int nCardCt = 0; nCardCt < 3; ++nCardCt)
				{
					bHasBeenFlipped = false;
					while(!bHasBeenFlipped)
					{
						//random choice to determine which row or column to turn up
						nRow = rndNbrs.Next(0, 3);
						nCol = rndNbrs.Next(0, 3);
						if (!IsCardFaceUp(nRow, nCol))
						{
							FlipCard(nRow, nCol);
							bHasBeenFlipped = true;
						}
					}
				}
				break;
			case Options.SkillLevel.SKILL_INTERMEDIATE:
				// turn over a row, column or diag
				nNbr = rndNbrs.Next(0, 2);
				nCol = rndNbrs.Next(0, 3);
				switch (nNbr)
				{
				  // row
				  case 0:
					// The value 1 becomes 2, so the middle row is never turned and the last row is
					// chosen twice as often as the first.
					nRow = nCol;
					if (nRow == 1)
					  ++nRow;
					for (int c = 0; c < 3; c++)
					  FlipCard(nRow, c);
					break;
				  // column
				  case 1:
					if (nCol == 1)
					  ++nCol;
					for (int r = 0; r < 3; r++)
					  FlipCard(r, nCol);
					break;
				  // diag
				  case 2:
					if (nCol == 0)
					{
					  FlipCard(0,0);
					  FlipCard(1,1);
					  FlipCard(2,2);
					}
					else
					{
					  FlipCard(0,2);
					  FlipCard(1,1);
					  FlipCard(2,0);
					}
					break;
				}
				break;
			case Options.SkillLevel.SKILL_EXPERT:
				// turn over a row, column or diag
				nNbr = rndNbrs.Next(0, 3);
				nCol = rndNbrs.Next(0, 3);
				switch (nNbr)
				{
				  // row
				  case 0:
					nRow = nCol;
					for (int c = 0; c < 3; c++)
					  FlipCard(nRow, c);
					break;
				    // column
				  case 1:
					for (int r = 0; r < 3; r++)
					  FlipCard(r, nCol);
					break;
				    // diag
				  case 2:
					if (nCol == 0)
					{
					  FlipCard(0,0);
					  FlipCard(1,1);
					  FlipCard(2,2);
					}
					else
					{
					  FlipCard(0,2);
					  FlipCard(1,1);
					  FlipCard(2,0);
					}
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Answer the number of face_up cards -- used for 'pocket' cases for the AI
		/// </summary>
		/// <returns></returns>
		public int GetUpturnedCardCount()
		{
			int ctCardsUp = 0;
			for (int r = 0; r < 3; r++)
			{
				for (int c = 0; c < 3; c++)
				{
					if (m_bIsFaceUpAr[r, c])
						++ctCardsUp;
				}
			}
			return ctCardsUp;
		}

		/// <summary>
		/// Reset the layout
		/// </summary>
		/// <remarks>Both on initialization and when a new hand is dealt.</remarks>
		public void Reset()
		{
			for (int r = 0; r < 3; r++)
			{
				for (int c = 0; c < 3; c++)
				{
					m_bIsFaceUpAr[r, c] = false;
					m_nCardsAr[r, c] = CARD_NOT_PRESENT;
                    m_nCardBacksAr[r, c] = CARD_NOT_PRESENT;
				}
			}
			m_nNbrCardsPresent = 0;
		}
		
		/// <summary>
		/// Separate out does card match..rather than get matching plays and check if 
		/// result presence > 0.
		/// </summary>
		/// <remarks>Much faster to check in line(s), ..., discontinue checking when find...
		/// rather than generating possible plays...</remarks>
		/// <param name="p_nRow">card row of card to assess</param>
		/// <param name="p_nCol">card column</param>
		/// <param name="p_nCard">card index to compare to - typically the 
		/// top card in the other players discard pile</param>
		/// <returns>Returns true if a face-up neighbouring card matches the rank</returns>
		public bool DoesCardMatch(int p_nRow, int p_nCol, int p_nCard)
		{
			// A Joker or King never takes part in a match, so these ranks are rejected before the
			// neighbours are examined.
			CardRank rankToMatch = Card.RankFromCardIndex(p_nCard);
		
			if (rankToMatch == CardRank.Joker || rankToMatch == CardRank.King)
				return false;
			
			LayoutLocation llPosn = new LayoutLocation(p_nRow, p_nCol, 
			                                           m_bIsFaceUpAr[p_nRow, p_nCol], 
			                                           m_nCardsAr[p_nRow, p_nCol]);
			LayoutLocation llNorth = llPosn.North(ref m_nCardsAr, ref m_bIsFaceUpAr);
			if (llNorth.IsWithinLayout && llNorth.IsFaceUp && (llNorth.CardRank == rankToMatch))
			    return true;
			
			LayoutLocation llSouth = llPosn.South(ref m_nCardsAr, ref m_bIsFaceUpAr);
			if (llSouth.IsWithinLayout && llSouth.IsFaceUp && (llSouth.CardRank == rankToMatch))
				return true;
			
			LayoutLocation llEast = llPosn.East(ref m_nCardsAr, ref m_bIsFaceUpAr);
			if (llEast.IsWithinLayout && llEast.IsFaceUp && (llEast.CardRank == rankToMatch))
				return true;

			LayoutLocation llWest = llPosn.West(ref m_nCardsAr, ref m_bIsFaceUpAr);
			if (llWest.IsWithinLayout && llWest.IsFaceUp && (llWest.CardRank == rankToMatch))
				return true;

			return false;
		}
		
		/// <summary>
		/// Answers the 'score' points for a card...
		/// </summary>
		/// <param name="p_nCard">Card index</param>
		/// <returns></returns>
		public static int GetCardValue(int p_nCard)
		{
			// This maps the 0-based rank to points. Ranks 0 to 9 give 1 to 10, ranks 10 and 11
			// give 10, rank 12 gives 0, and rank 13 gives -2.
			int nValue = (int)Card.RankFromCardIndex(p_nCard);
			++nValue;   // Go from 0 based to 1-based...
			switch (nValue)
			{
				case 11:
					nValue = 10;
					break;
				case 12:
					nValue = 10;
					break;
				case 13:
					nValue = 0;
					break;
				case 14:
					nValue = -2;
					break;
			}
			return nValue;
		}
		
		/// <summary>
		/// A format override that returns the layout description...
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("LAYOUT:");
			return sb.ToString();
		}

		/// <summary>
		/// Gets the 'value' of a corner card in the league scoring system
		/// </summary>
		/// <remarks>A corner card that matches the rank of an adjacent side card counts 0.</remarks>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <returns></returns>
		private int CornerValue(int p_nRow, int p_nCol)
		{
			if (!IsCountable(p_nRow, p_nCol))
				return 0;
			
			if (p_nRow == 0 || p_nRow == 2)
			{
				if (p_nCol == 0 || p_nCol == 2)
				{
					bool bMatchFound = false;
					
					// Is there a card in an adjacent Side that matches this one...
					CardRank cardRank = Card.RankFromCardIndex(m_nCardsAr[p_nRow, p_nCol]);
					// A corner is compared with its two sides. For corner (0,0) these are (0,1)
					// and (1,0). For corner (2,2) they are (1,2) and (2,1).
					int nSideRowWth, nSideRowAway;
					if (p_nRow == 0)
					{
						nSideRowWth = 0;
						nSideRowAway = 1;
					} else
					{
						nSideRowWth = 1;
						nSideRowAway = 2;
					}
					int nSideColWth, nSideColAway;
					if (p_nCol == 0)
					{
						if (p_nRow == 2)
						{
							nSideColWth = 0;
							nSideColAway = 1;
						} else
						{
							nSideColWth = 1;
							nSideColAway = 0;
						}
					} else
					{
						if (p_nRow == 2)
						{
							nSideColWth = 2;
							nSideColAway = 1;
						} else
						{
							nSideColWth = 1;
							nSideColAway = 2;
						}
					}
					// A Joker or King never matches, so it always counts its own value.
					if (!IsJokerOrKing(p_nRow, p_nCol))
					{
						// Check two sides for 'carte sans peur'
						if (IsCountable(nSideRowWth, nSideColWth)
						    && (cardRank == Card.RankFromCardIndex(
						    	m_nCardsAr[nSideRowWth, nSideColWth])))
							bMatchFound = true;
						if (!bMatchFound && IsCountable(nSideRowAway, nSideColAway)
						    && (cardRank == Card.RankFromCardIndex(
						    	m_nCardsAr[nSideRowAway, nSideColAway])))
							bMatchFound = true;							
					}
					if (!bMatchFound)
						return GetCardValue(m_nCardsAr[p_nRow, p_nCol]);
					else
						return 0;
				}
			}
			// Reached only for a non-corner position. GetLayoutPoints and the scoring loops only
			// call this for corners.
			throw new ApplicationException("Attempt to treat non-corner card as corner");
		}

		/// <summary>
		/// Gets the 'value' of a Side card in the league scoring system
		/// </summary>
		/// <remarks>A side card that matches the rank of a neighbouring card on its edge
		/// or of the middle card counts 0.</remarks>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <returns></returns>
		private int SideValue(int p_nRow, int p_nCol)
		{
			if (!IsCountable(p_nRow, p_nCol))
				return 0;
			
			if ((p_nRow == 1 && p_nCol == 0) || (p_nRow == 1 && p_nCol == 2) ||
			    (p_nCol == 1 && (p_nRow == 0 || p_nRow == 2)))
			{
				bool bMatchFound = false;
					
				// Is there a card in Side and Middle at match this one...
				CardRank cardRank = Card.RankFromCardIndex(m_nCardsAr[p_nRow, p_nCol]);
				int nBeforeRow = 0, nAfterRow = 0;
				int nBeforeCol = 0, nAfterCol = 0;
				// A side on the top or bottom row is compared with the two corners on that row,
				// and a side in the middle row with the two corners in its column. Each side is
				// also compared with the middle card.
				switch (p_nRow)
				{
					case 0: case 2:
						nBeforeRow = nAfterRow = p_nRow;
						break;
					case 1:
						nBeforeRow = 0;
						nAfterRow = 2;
						break;
				}
				switch (p_nCol)
				{
					case 0: case 2:
						nBeforeCol = nAfterCol = p_nCol;
						break;
					case 1:
						nBeforeCol = 0;
						nAfterCol = 2;
						break;
				}

				if (!IsJokerOrKing(p_nRow, p_nCol))
				{
					if (IsCountable(nBeforeRow, nBeforeCol)
					    && (cardRank == Card.RankFromCardIndex(
					    	m_nCardsAr[nBeforeRow, nBeforeCol])))
						bMatchFound = true;
					if (IsCountable(nAfterRow, nAfterCol)
					    && (cardRank == Card.RankFromCardIndex(
					    	m_nCardsAr[nAfterRow, nAfterCol])))
						bMatchFound = true;			
					if (IsCountable(1, 1)
					    && (cardRank == Card.RankFromCardIndex(
					    	m_nCardsAr[1, 1])))
						bMatchFound = true;			
				}
				if (!bMatchFound)
					return GetCardValue(m_nCardsAr[p_nRow, p_nCol]);
				else
					return 0;
			}
			throw new ApplicationException("Attempt to treat non-side card as side");
		}
		
		/// <summary>
		/// Gets the 'value' of a Middle card in the league scoring system
		/// </summary>
		/// <remarks>A middle card that matches the rank of any side card counts 0.</remarks>
		/// <param name="p_nRow"></param>
		/// <param name="p_nCol"></param>
		/// <returns></returns>
		private int MiddleValue(int p_nRow, int p_nCol)
		{
			if (!IsCountable(p_nRow, p_nCol))
			    return 0;
			if ((p_nRow == 1 && p_nCol == 1))
			{
				bool bMatchFound = false;
					
				// Is there a card in a Side that matches this one...
				CardRank cardRank = Card.RankFromCardIndex(m_nCardsAr[p_nRow, p_nCol]);

				if (!IsJokerOrKing(p_nRow, p_nCol))
				{
					if (IsCountable(0, 1)
					    && (cardRank == Card.RankFromCardIndex(m_nCardsAr[0, 1])))
						bMatchFound = true;
					if (!bMatchFound && IsCountable(1, 0)
					    && (cardRank == Card.RankFromCardIndex(m_nCardsAr[1, 0])))
						bMatchFound = true;			
					if (!bMatchFound && IsCountable(1, 2)
					    && (cardRank == Card.RankFromCardIndex(m_nCardsAr[1, 2])))
						bMatchFound = true;			
					if (!bMatchFound && IsCountable(2, 1)
					    && (cardRank == Card.RankFromCardIndex(m_nCardsAr[2, 1])))
						bMatchFound = true;			
				}
				if (!bMatchFound)
					return GetCardValue(m_nCardsAr[p_nRow, p_nCol]);
				else
					return 0;
				}
			throw new ApplicationException("Attempt to treat non-middle card as middle");
		}

		/// <summary>
		/// Orders a players preferred play for matching cards...
		/// </summary>
		/// <param name="p_lstPlaysAr"></param>
		/// <param name="p_crRankToPlay"></param>
		private void ScoreMatchingPlays(ref ArrayList p_lstPlaysAr, CardRank p_crRankToPlay)
		{
			int[,] sAsgnScore= new int[3,3];
			for (int r = 0; r < 3; r++)
			{
				for (int c = 0; c < 3; c++)
				{
					sAsgnScore[r,c] = 1;
					// A slot whose face-up card has the matched rank scores 0, so GetMatchingPlays
					// removes any play there.
					if (IsCardFaceUp(r, c) && (Card.RankFromCardIndex(m_nCardsAr[r, c])
					                            == p_crRankToPlay))
						sAsgnScore[r, c] = 0;
					// Jokers - never play... 
					// Kings keep a minimal score
					else if (IsJokerOrKing(r, c))
					{
						// Only face-up Kings reach this branch. They get 1 instead of 0 so their
						// plays survive the filter in GetMatchingPlays.
						sAsgnScore[r, c] = (Card.RankFromCardIndex(m_nCardsAr[r, c]) 
						                    == CardRank.King) ? 1 : 0;
					}
					else
					{
						// CORNER
						if (((r == 0) || (r == 2)) && ((c == 0) || (c == 2)))
						{
							if (IsCardFaceUp(r, c) && CornerValue(r, c) == 0)
								sAsgnScore[r, c] = 0;
							else
								sAsgnScore[r, c] = 30;
						}
						// MIDDLE_SCORE - only if face-up
						else if (r == 1 && c == 1)
						{
							// A countable middle not already worth 0 keeps the base score of 1,
							// and a face-down middle also keeps 1.
							if (IsCardFaceUp(r, c) && (MiddleValue(r, c) == 0))
								sAsgnScore[r, c] = 0;
						}
						// Must be SIDE
						else if (IsCardFaceUp(r, c) && (SideValue(r, c) == 0))
							sAsgnScore[r, c] = 0;
						else
							// Always give points for the chance to get points
							sAsgnScore[r, c] = 15;
					}
				}
			}
			LogMsg = "/--ScoreMatchingPlays Score Matrix--\\";
			for (int r = 0; r < 3; r++)
			{
				LogMsg = string.Format("{0} {1} {2}",sAsgnScore[r, 0], sAsgnScore[r, 1], sAsgnScore[r, 2]);
			}
			LogMsg = "\\--ScoreMatchingPlays Score Matrix--/";
			for (int p = 0; p < p_lstPlaysAr.Count; p++)
			{
			    int nRow = ((PossiblePlay)p_lstPlaysAr[p]).Row;
			    int nCol = ((PossiblePlay)p_lstPlaysAr[p]).Column;
				// A face-down middle gets only its base score, with no card score added. Every
				// other position with a nonzero base adds its CardScore.
				if (nRow == 1 && nCol == 1)
				{
					if (IsCardFaceUp(nRow, nCol))
					 ((PossiblePlay)p_lstPlaysAr[p]).Score =
					 	sAsgnScore[nRow, nCol] + ((PossiblePlay)p_lstPlaysAr[p]).CardScore;
					else
					  ((PossiblePlay)p_lstPlaysAr[p]).Score = sAsgnScore[nRow, nCol];
					}
					else if (sAsgnScore[nRow, nCol] == 0)
					    ((PossiblePlay)p_lstPlaysAr[p]).Score = 0;
				else
					((PossiblePlay)p_lstPlaysAr[p]).Score = sAsgnScore[nRow, nCol] 
					 	+ ((PossiblePlay)p_lstPlaysAr[p]).CardScore;
			}
		}
	}
}
