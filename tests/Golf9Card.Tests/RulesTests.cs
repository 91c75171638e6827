/*
 * Tests of dealing, scoring and reshuffling on Board, Layout, Player and Deck, built directly from
 * a fresh Options rather than through the table's menus. A shown table is still created because
 * Board and Player take it as a constructor argument. CardsInPlay adds stock, discards and both
 * layouts, so a total of 52 or 54 shows that no card was lost or duplicated.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Golf9Card.Cards;
using Xunit;
using static Golf9Card.Tests.Helpers;

namespace Golf9Card.Tests
{
	public class RulesTests
	{
		[Fact]
		public void DealUsesTheDeckCountAndJokers()
		{
			using (GameTableFrm frm = Table())
			{
				Options opt = Opt();
				opt.NbrDecks = 1;
				Board bd = new Board(ref opt, frm);
				bd.BeginNewGame();
				// One deck with jokers holds 54 cards; 19 are dealt, nine to each layout and one
				// to the discard, leaving 35.
				Assert.Equal(54 - 19, bd.NbrCardsInStockPile);
				Assert.Equal(54, CardsInPlay(bd));

				// The same Board is dealt again, and the next BeginNewGame must already use the
				// changed option.
				opt.UseJokers = false;
				bd.BeginNewGame();
				Assert.Equal(52 - 19, bd.NbrCardsInStockPile);
				Assert.Equal(1, bd.NbrCardsInDiscardPile);
				// The deal leaves every human card face down.
				Assert.Equal(0, bd.HumanUpturnedCardCount);
			}
		}

		[Fact]
		public void ExpertComputerTurnsALineOfStartCards()
		{
			using (GameTableFrm frm = Table())
			{
				Options opt = Opt();
				opt.Skill = Options.SkillLevel.SKILL_EXPERT;
				Board bd = new Board(ref opt, frm);
				bd.BeginNewGame();
				bool[,] up = new bool[3, 3];
				for (int r = 0; r < 3; r++)
					for (int c = 0; c < 3; c++)
						up[r, c] = bd.GetCompPlayerCard(r, c) >= 0;
				// Both diagonals, then each row and column, are checked for three face-up cards; a
				// card counts as up when its value is zero or more.
				bool bLine = (up[0, 0] && up[1, 1] && up[2, 2]) || (up[0, 2] && up[1, 1] && up[2, 0]);
				for (int i = 0; i < 3; i++)
					bLine |= (up[i, 0] && up[i, 1] && up[i, 2]) || (up[0, i] && up[1, i] && up[2, i]);
				Assert.Equal(3, bd.CompPlayerUpturnedCardCount);
				Assert.True(bLine);
			}
		}

		[Fact]
		public void ComputerTurnLosesNoCardAndPlaysToTheDiscard()
		{
			using (GameTableFrm frm = Table())
			{
				// one deck without jokers: every card differs, so a played card changes the top discard
				Options opt = Opt();
				opt.NbrDecks = 1;
				opt.UseJokers = false;
				Board bd = new Board(ref opt, frm);
				Player plyr = new Player(ref opt, ref bd, frm);
				bd.BeginNewGame();
				int nTop = bd.LookAtDiscard();

				// One computer turn must keep all 52 cards in play and leave a different top
				// discard.
				plyr.TakeTurn();

				Assert.Equal(52, CardsInPlay(bd));
				Assert.NotEqual(nTop, bd.LookAtDiscard());
				Assert.StartsWith("Computer ", frm.CurrGameStatusMsg);
			}
		}

		[Fact]
		public void LayoutScoresMatchesKingsJokersAndFaceDownCards()
		{
			using (GameTableFrm frm = Table())
			{
				Options opt = Opt();
				Layout lo = new Layout(new Board(ref opt, frm), ref opt);
				lo.SetCard(0, 0, 24, 0);	// seven of clubs, corner
				lo.SetCard(0, 1, 25, 0);	// seven of diamonds, side: the pair counts 0
				lo.SetCard(1, 1, 16, 0);	// five, middle
				// The two sevens share row 0 and cancel, leaving only the five: 5.
				Assert.Equal(5, lo.GetLayoutPoints());

				lo.SetCard(1, 0, 18, 0);	// five of hearts, side: matches the middle
				// The new five shares row 1 with the middle five, so both count 0.
				Assert.Equal(0, lo.GetLayoutPoints());

				lo.SetCard(2, 2, 48, 0);	// king
				lo.SetCard(2, 0, 52, 0);	// joker
				// Together the king and the joker lower the total from 0 to -2.
				Assert.Equal(-2, lo.GetLayoutPoints());

				lo.SetCard(1, 2, 36, 0);	// ten, then turned face down
				lo.FlipCard(1, 2);
				// A face-down card scores nothing, so the ten leaves the total at -2.
				Assert.Equal(-2, lo.GetLayoutPoints());
				Assert.Equal(10, Layout.GetCardValue(44));	// queen
			}
		}

		[Fact]
		public void LowStockTakesInTheDiscardsAndKeepsTheTopDiscard()
		{
			using (GameTableFrm frm = Table())
			{
				Options opt = Opt();
				opt.NbrDecks = 1;
				opt.UseJokers = false;
				Board bd = new Board(ref opt, frm);
				bd.BeginNewGame();
				// Draws and discards until the stock falls below the limit, so the next draw must
				// take the discards back.
				while (bd.NbrCardsInStockPile >= Board.RESHUFFLE_DISCARDS_LIMIT)
					bd.ThrowDiscard(bd.TakeNextStockCard(out int nBack), nBack);
				int nTop = bd.LookAtDiscard();

				bd.TakeNextStockCard(out int nCardBack);

				// The top discard stays while the rest of the pile goes back into the stock.
				Assert.Equal(nTop, bd.LookAtDiscard());
				Assert.True(bd.NbrCardsInStockPile > Board.RESHUFFLE_DISCARDS_LIMIT);
				// 52 counts the card just drawn, passed in as held in hand.
				Assert.Equal(52, CardsInPlay(bd, 1));
				// no card lies in the stock and the discard pile twice
				List<int> lstCards = new List<int>();
				// Emptying both piles through GetNextCard collects every card they hold.
				foreach (Deck dk in new[] { Get<Deck>(bd, "m_dkStockPile"), Get<Deck>(bd, "m_dkDiscardPile") })
					while (dk.NumberOfCards > 0)
						lstCards.Add(dk.GetNextCard(out int nBack));
				Assert.Equal(lstCards.Count, lstCards.Distinct().Count());

				// the dealt cards stay out when the rest of a stock is shuffled
				Deck dkStock = new Deck(1, Deck.DeckType.TYPE_STOCK, Deck.DeckSize.WITHOUT_JOKERS, new ArrayList { 57 });
				List<int> lstDealt = new List<int>();
				// With 40 of 52 cards dealt, shuffling must only mix the 12 left, so all 52 stay
				// distinct.
				for (int i = 0; i < 40; i++)
					lstDealt.Add(dkStock.GetNextCard(out int nBack));
				dkStock.ShuffleRemaining();
				while (dkStock.NumberOfCards > 0)
					lstDealt.Add(dkStock.GetNextCard(out int nBack));
				Assert.Equal(52, lstDealt.Distinct().Count());
			}
		}
	}
}
