using System;
using System.Collections;
using System.Threading;

using Golf9Card.Cards;

namespace Golf9Card
{
	/// <summary>
	/// Summary description for Player.
	/// </summary>
	public class Player
	{
		private readonly Options m_optOptions;
		private readonly Board m_brdBoard;
		private readonly GameTableFrm m_frmTopWindow;

		public Player(ref Options p_optOptions, ref Board p_brdBoard, GameTableFrm p_frmGameWindow)
		{
			m_optOptions = p_optOptions;
			m_brdBoard = p_brdBoard;
			m_frmTopWindow = p_frmGameWindow;
		}

		private string LogMsg
		{
			set
			{
				m_frmTopWindow.Log = value;
			}
		}

		private string StatusMsg
		{
			set
			{
				m_frmTopWindow.CurrGameStatusMsg = value;
			}
		}

		/// <summary>
		/// The computers turn.
		/// </summary>
		public void TakeTurn()
		{
			// easy style..
			// look at discard
			// if usefull take
			// else TakeNextStock
			// look for matching card
			// if found, swap
			// if no match then look for high card
			// if found then swap

			// if low card
			//		turn a card over, first face down, otherwise, highest value

			LogMsg = "TakeTurn() ENTRY";

			// paused for a human touch
			Thread.Sleep(m_optOptions.CompPlayerDelayInMillSec);

			string sFromWhere;
			bool bTakingFromDiscard;

			// Take the discard only for a King, a Joker or a card that pairs in the computer
			// layout; everything else comes from the stock, which decides whether the card may
			// later be thrown away unplayed.
			if (CanUseDiscard(m_brdBoard.LookAtDiscard()))
			{
				int nCurrDiscardBack;
				m_brdBoard.SelectedCard = m_brdBoard.TakeDiscard(out nCurrDiscardBack);

				m_brdBoard.SelectedCardBack = nCurrDiscardBack;

				bTakingFromDiscard = true;

				sFromWhere = "Discard";
			}
			else
			{
				int nNewCardBack;
				m_brdBoard.SelectedCard = m_brdBoard.TakeNextStockCard(out nNewCardBack);

				m_brdBoard.SelectedCardBack = nNewCardBack;

				bTakingFromDiscard = false;

				sFromWhere = "Stock";
			}

			string s = Card.ToCardName(m_brdBoard.SelectedCard);

			StatusMsg = string.Format("Computer draws {0} from {1} Pile",
				s, sFromWhere);

			LogMsg = string.Format(">> Draw {0} from {1} Pile", s, sFromWhere);

			m_frmTopWindow.Refresh();

			Thread.Sleep(m_optOptions.CompPlayerDelayInMillSec);

			int newDiscardCard;
			int newDiscardCardBack;
			// Kings and Jokers skip the pairing path even when they match, so they are placed
			// through the non-matching logic instead.
			if (m_brdBoard.IsCardPairedInComputerLayout(m_brdBoard.SelectedCard)
				&& Card.RankFromCardIndex(m_brdBoard.SelectedCard) != CardRank.King
				&& Card.RankFromCardIndex(m_brdBoard.SelectedCard) != CardRank.Joker)
			{
				LogMsg = "-- Have matching card";
				// have matching card -- placed imediatly
				newDiscardCard = PlaceMatchingCard(m_brdBoard.SelectedCard,
					m_brdBoard.SelectedCardBack, out newDiscardCardBack);
			}
			else
			{
				LogMsg = "-- Have non-matching card";
				// no maching card - may have a high card value
				// so evulate to decide
				if (WantToPlayUnmatchedCard(m_brdBoard.SelectedCard, bTakingFromDiscard))
				{
					LogMsg = "--- Placing non-matching card";
					newDiscardCard = PlaceNonMatchingCard(m_brdBoard.SelectedCard,
						m_brdBoard.SelectedCardBack, out newDiscardCardBack, bTakingFromDiscard);
				}
				else
				{
					LogMsg = "--- Discarding non-matching card";
					newDiscardCard = m_brdBoard.SelectedCard;
					newDiscardCardBack = m_brdBoard.SelectedCardBack;

					// -1 marks that no card is held; it is cleared here because the drawn card
					// goes straight back onto the discard pile.
					m_brdBoard.SelectedCard = -1;
				}
			}

			// here will throw away the current discard card
			m_brdBoard.ThrowDiscard(newDiscardCard, newDiscardCardBack);

			s = Card.ToCardName(newDiscardCard);
			// Appends to the draw message rather than replacing it, so the status line reads as
			// one sentence for the whole turn.
			m_frmTopWindow.CurrGameStatusMsg +=
				", Discards " + s;

			LogMsg = ">> Discard " + s;

			// An empty log entry separates this turn from the next in the log.
			LogMsg = "";

			m_frmTopWindow.Refresh();
		}

		/// <summary>
		/// Is this the best card for our discard?
		/// </summary>
		/// <param name="p_nCurrDiscardCard"></param>
		/// <returns></returns>
		private bool CanUseDiscard(int p_nCurrDiscardCard)
		{
			bool bUseDiscard = false;

			// Rank is read from the card index, so both a King and a Joker are wanted no matter
			// whether they pair.
			if (Card.RankFromCardIndex(p_nCurrDiscardCard) == CardRank.King)
			{
				// it's a king, we want it.
				LogMsg = "> want this King! <";

				bUseDiscard = true;
			}
			else if (Card.RankFromCardIndex(p_nCurrDiscardCard) == CardRank.Joker)
			{
				// it's a joker, we want it.
				LogMsg = "> want this Joker! <";

				bUseDiscard = true;
			}
			else if (m_brdBoard.IsCardPairedInComputerLayout(p_nCurrDiscardCard))
			{
				// card makes a pair - we want it.
				LogMsg = "> want this Match! <";

				bUseDiscard = true;
			}

			return bUseDiscard;
		}

		/// <summary>
		/// Should we play an unmatched card.
		/// 
		/// If card is a discard then play it
		/// Otherwise -- need to decide
		/// </summary>
		/// <param name="p_nCard"></param>
		/// <returns></returns>
		private bool WantToPlayUnmatchedCard(int p_nCard, bool p_bIsADiscard)
		{
			bool bPlay = false;

			// A card taken from the discard pile must be placed on the board; only a stock card
			// may be discarded straight away.
			if (p_bIsADiscard)
			{
				// is a discard don't need to eval - have to use it.

				LogMsg = "** Must use discard";

				bPlay = true;
			}
			else
			{

				// The layout holds 9 cards. With 2 or more still face down, for example 7 upturned
				// leaves 2, the stock card is always played so that hidden cards get turned over.
				int nFaceDownCards = 9 - m_brdBoard.CompPlayerUpturnedCardCount;
				if (nFaceDownCards > 1)
				{
					LogMsg = "** Flip some face-down cards (too many)";

					bPlay = true;
				}
				else
				{
					// With at most one card face down, the stock card is played only if some
					// single-card swap exists for it.
					ArrayList arrReplacements = m_brdBoard.GetComputerSingleCardPlays(p_nCard);

					if (arrReplacements.Count > 0)
					{
						LogMsg = "/--SingleCardPlays--\\";
						foreach (PossiblePlay p in arrReplacements)
						{
							LogMsg = p.ToString();
						}
						LogMsg = "\\--SingleCardPlays--/";

						LogMsg = "** Swap a highpoint card for lower";

						bPlay = true;
					}
					else
					{
						LogMsg = "--- Nope, no use for this card ---";
						// no replacements - don't use the card
					}
				}
			}

			return bPlay;
		}

		/// <summary>
		/// Play a matching card
		/// </summary>
		/// <param name="p_nCardToPlay">the card to place</param>
		/// <param name="p_nCardToPlayBack">its back</param>
		/// <param name="p_nDiscardBack">back of the card turned over(discarded) by the placement</param>
		/// <returns>the card turned over or removed</returns>
		private int PlaceMatchingCard(int p_nCardToPlay, int p_nCardToPlayBack, out int p_nDiscardBack)
		{
			ArrayList arrPlays = m_brdBoard.GetComputerMatchingPlays(p_nCardToPlay);

			LogMsg = string.Format("++ Received {0} match moves", arrPlays.Count);
			LogMsg = "/--Match-PlayList--\\";
			foreach (PossiblePlay p in arrPlays)
			{
				LogMsg = p.ToString();
			}
			LogMsg = "\\--Match-PlayList--/";

			// The first entry is taken as the chosen play, so the list must hold at least one
			// entry; an empty list would throw here.
			int nRow = ((PossiblePlay)arrPlays[0]).Row;
			int nColumn = ((PossiblePlay)arrPlays[0]).Column;

			int nTurnedCardBack;
			// The board card is lifted into TurnedCard before the new card is set, so both cards
			// stay on the board object while the display refreshes in between.
			m_brdBoard.TurnedCard =
				m_brdBoard.RemoveCompPlayerCard(nRow, nColumn, out nTurnedCardBack);

			m_brdBoard.TurnedCardBack = nTurnedCardBack;

			StatusMsg = string.Format("Computer turns up {0}",
				Card.ToCardName(m_brdBoard.TurnedCard));

			m_frmTopWindow.Refresh();

			Thread.Sleep(m_optOptions.CompPlayerDelayInMillSec);

			StatusMsg = string.Format("Computer places {0}",
				Card.ToCardName(p_nCardToPlay));

			m_brdBoard.SetCompPlayerCard(nRow, nColumn, p_nCardToPlay, p_nCardToPlayBack);

			m_brdBoard.SelectedCard = -1;

			m_frmTopWindow.Refresh();

			Thread.Sleep(m_optOptions.CompPlayerDelayInMillSec);

			// The back is read before TurnedCard is reset to -1, and the card value is copied into
			// nTemp first, because the reset clears what gets returned.
			p_nDiscardBack = m_brdBoard.TurnedCardBack;
			int nTemp = m_brdBoard.TurnedCard;

			m_brdBoard.TurnedCard = -1;

			return nTemp;
		}

		private int GetCardValueAndLogIt(int p_nCardIndex)
		{
			string sName = Card.ToCardName(p_nCardIndex);

			int nCardValue = Layout.GetCardValue(p_nCardIndex);

			LogMsg = string.Format("({0} is {1} points)", sName, nCardValue);

			return nCardValue;
		}

		private int PlaceNonMatchingCard(int p_nCardToPlay, int p_nCardToPlayBack,
			out int p_nDiscardBack, bool p_bIsUsingDiscard)
		{
			// The face-down count and the current points are passed along so the board can rank
			// non-matching plays by game state.
			int nFaceDownCards = 9 - m_brdBoard.CompPlayerUpturnedCardCount;
			int nTotalScore = m_brdBoard.ComputerPoints;
			ArrayList arrPlays = m_brdBoard.GetComputerNonMatchingPlays(p_nCardToPlay, nFaceDownCards, nTotalScore);

			LogMsg = string.Format("++ Received {0} non-match moves", arrPlays.Count);
			LogMsg = "/--NON-Match-PlayList--\\";
			foreach (PossiblePlay p in arrPlays)
			{
				LogMsg = p.ToString();
			}
			LogMsg = "\\--NON-Match-PlayList--/";

			// As with matching plays, the first play is used, so the list must not be empty.
			int nRow = ((PossiblePlay)arrPlays[0]).Row;
			int nColumn = ((PossiblePlay)arrPlays[0]).Column;

			int nTurnedCardBack;
			m_brdBoard.TurnedCard =
				m_brdBoard.RemoveCompPlayerCard(nRow, nColumn, out nTurnedCardBack);

			m_brdBoard.TurnedCardBack = nTurnedCardBack;

			StatusMsg = string.Format("Computer turns up {0}",
				Card.ToCardName(m_brdBoard.TurnedCard));

			LogMsg = string.Format("Turned up {0}", Card.ToCardName(m_brdBoard.TurnedCard));

			// A discard-pile card must be placed, so it replaces the lifted card without any
			// comparison.
			if (p_bIsUsingDiscard)
			{
				StatusMsg = string.Format("Computer places {0}",
					Card.ToCardName(p_nCardToPlay));

				m_brdBoard.SetCompPlayerCard(nRow, nColumn, p_nCardToPlay, p_nCardToPlayBack);

				m_brdBoard.SelectedCard = -1;

				m_frmTopWindow.Refresh();

				Thread.Sleep(m_optOptions.CompPlayerDelayInMillSec);

				p_nDiscardBack = m_brdBoard.TurnedCardBack;
				int nTemp = m_brdBoard.TurnedCard;

				m_brdBoard.TurnedCard = -1;

				return nTemp;
			}
			else
			{
				m_frmTopWindow.Refresh();

				Thread.Sleep(m_optOptions.CompPlayerDelayInMillSec);

				LogMsg = " * Choosing card to play... *";

				// Both checks run against the same slot: whether the drawn card would pair there,
				// and whether the lifted card already paired there.
				bool bCanReplaceMatch = m_brdBoard.IsCompCardPaired(nRow, nColumn, p_nCardToPlay);

				if (bCanReplaceMatch)
				{
					LogMsg = string.Format(" * {0} Matches card on board *",
						Card.ToCardName(p_nCardToPlay));
				}

				int nTurnedUpCard = m_brdBoard.TurnedCard;

				bool bCanKeepMatch = m_brdBoard.IsCompCardPaired(nRow, nColumn, nTurnedUpCard);

				if (bCanKeepMatch)
				{
					LogMsg = string.Format(" * {0} Matches card on board *",
						Card.ToCardName(nTurnedUpCard));
				}

				// Because of the trailing || the drawn card is placed whenever it would pair at
				// the slot. Otherwise it is placed only when the lifted card is worth more points
				// and neither card pairs. The nTurnedUpCard >= 0 guard skips the value lookups
				// when no card was lifted.
				if (nTurnedUpCard >= 0
					&& (GetCardValueAndLogIt(nTurnedUpCard) > GetCardValueAndLogIt(p_nCardToPlay)
					&& !bCanKeepMatch && !bCanReplaceMatch)
					|| bCanReplaceMatch)
				{
					// the turned up card is of a higher value than the one we drew - use it instead.
					StatusMsg = string.Format("Computer keeps {0}",
						Card.ToCardName(p_nCardToPlay));

					m_brdBoard.SetCompPlayerCard(nRow, nColumn, p_nCardToPlay, p_nCardToPlayBack);

					m_brdBoard.SelectedCard = -1;

					p_nDiscardBack = m_brdBoard.TurnedCardBack;
					int nTemp = m_brdBoard.TurnedCard;

					m_brdBoard.TurnedCard = -1;

					return nTemp;
				}
				else
				{
					// keep the turned up card - put it back
					m_brdBoard.SetCompPlayerCard(nRow, nColumn,
								m_brdBoard.TurnedCard, m_brdBoard.TurnedCardBack);

					m_brdBoard.TurnedCard = -1;

					// otherwise we can't use this card
					LogMsg = string.Format(
						"?? Nope not using the drawn {0} after all ??",
						Card.ToCardName(p_nCardToPlay));
					
					m_brdBoard.SelectedCard = -1;

					// The discard back is the drawn card's back because that card is the one being
					// thrown.
					p_nDiscardBack = p_nCardToPlayBack;

					return p_nCardToPlay;
				}
			}
		}
	}
}
