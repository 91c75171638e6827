/*
 * Models a pile of one or more 52-card decks, with two jokers per deck when asked. The pile is
 * either a stock that deals from the front or a discard pile used as a stack. Cards are ints from
 * 0 to NumberOfCardsInDeck - 1, held in an array with a parallel array of each card's back taken
 * from the CardBacks list. m_nCurrCardIdx and NumberOfCards together mark which slots are live. A
 * stock is filled only by Shuffle, which GetNextCard runs before the first deal, and PutCard adds
 * cards back to it. A discard pile grows by DiscardCard and shrinks from its top by GetNextCard.
 */
using System;
using System.Collections;
using System.Text;

namespace Golf9Card.Cards
{
    public class Deck
    {
        #region Private Members

        /// <summary>
        /// Boxed ints read by deck number in Shuffle, so the list must hold at least NumberOfDecks
        /// entries.
        /// </summary>
        private ArrayList m_arrCardBackList;

        /// <summary>
        /// Card value for each slot; the length is NumberOfCardsInDeck * NumberOfDecks, and no
        /// method here grows it.
        /// </summary>
        private int[] m_nCardsAr;
        /// <summary>
        /// Back for the card in the same slot of m_nCardsAr; every method that moves a card moves
        /// its back with it.
        /// </summary>
        private int[] m_nCardBacksAr;

        private int m_nNbrOfDecks;
        private readonly int m_nNbrOfJokersInDeck;
        private int m_nNbrOfCards;
        private int m_nNbrOfCardsInDeck;
        /// <summary>
        /// For a stock, the next slot to deal; for a discard pile, one past the top card, so the
        /// top sits at m_nCurrCardIdx - 1.
        /// </summary>
        private int m_nCurrCardIdx;

        private readonly DeckType m_dtCurrDeckType;
        /// <summary>
        /// Set only by Shuffle; GetNextCard checks it to shuffle a stock before its first deal.
        /// </summary>
        private bool m_bIsShuffled;

        public enum DeckSize
        {
            WITHOUT_JOKERS = 0,
            WITH_JOKERS = 1,
            /// <summary>
            /// JOKERS_UNKNOWN falls to the default case and gives no jokers.
            /// </summary>
            JOKERS_UNKNOWN = 2
        }

        public enum DeckType
        {
            TYPE_STOCK = 0,
            TYPE_DISCARD = 1,
            /// <summary>
            /// Each type test compares against one named type, so TYPE_UNKNOWN takes the discard
            /// path where the test is for TYPE_STOCK and is let through where the test is for
            /// TYPE_DISCARD.
            /// </summary>
            TYPE_UNKNOWN = 2
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Sizes both arrays for all decks. A stock's count is set to full even though its slots
        /// hold zeros until Shuffle fills them. Example: 2 decks WITH_JOKERS gives 54 cards per
        /// deck and 108 slots.
        /// </summary>
        public Deck(int p_nNbrDecks, DeckType p_dtDeckType, DeckSize p_dsDeckSize, ArrayList p_lstCardBackSet)
        {
            m_arrCardBackList = p_lstCardBackSet;
            m_bIsShuffled = false;
            NumberOfDecks = p_nNbrDecks;
            // A zero or negative deck count falls back to one deck, which keeps the array sizes
            // positive.
            if (p_nNbrDecks <= 0) NumberOfDecks = 1;

            m_dtCurrDeckType = p_dtDeckType;

            switch (p_dsDeckSize)
            {
                case DeckSize.WITHOUT_JOKERS:
                    m_nNbrOfJokersInDeck = 0;
                    break;

                case DeckSize.WITH_JOKERS:
                    m_nNbrOfJokersInDeck = 2;
                    break;

                default:
                    m_nNbrOfJokersInDeck = 0;
                    break;
            }

            NumberOfCardsInDeck = (52 + m_nNbrOfJokersInDeck);
            m_nCardsAr = new int[NumberOfCardsInDeck*NumberOfDecks];
            m_nCardBacksAr = new int[NumberOfCardsInDeck * NumberOfDecks];

            if (m_dtCurrDeckType == DeckType.TYPE_STOCK)
            {
                NumberOfCards = NumberOfCardsInDeck * NumberOfDecks;
                m_nCurrCardIdx = 0;
            }
            else
            {
                NumberOfCards = 0;
                m_nCurrCardIdx = 0;
                // Slot 0 of an empty discard pile holds -1, the same value LookAtTopCard returns
                // when there is no card.
                m_nCardsAr[m_nCurrCardIdx] = -1;
            }
        }

        #endregion

        #region Public Accessors

        public int NumberOfDecks
        {
            get { return m_nNbrOfDecks; }
            set { m_nNbrOfDecks = value; }
        }

        public int NumberOfCards
        {
            get { return m_nNbrOfCards; }
            set { m_nNbrOfCards = value; }
        }

        public int NumberOfCardsInDeck
        {
            get { return m_nNbrOfCardsInDeck; }
            set { m_nNbrOfCardsInDeck = value; }
        }

        public ArrayList CardBacks
        {
            get { return m_arrCardBackList; }
            set { m_arrCardBackList = value; }
        }
        #endregion

        /// <summary>
        /// Scatters the NumberOfCards undealt entries into random free slots from slot 0, keeping
        /// each card with its back, then rewinds to slot 0. It needs at least one card, because the
        /// do-while body draws before the count is tested.
        /// </summary>
        public void ShuffleRemaining()
        {
            // Scratch arrays are sized to the undealt count; slots past it in the real arrays keep
            // their old contents.
            int[] ntemp_nCardsAr = new int[NumberOfCards];
            int[] ntemp_nCardBacksAr = new int[NumberOfCards];
            bool[] bUsedAr = new bool[NumberOfCards];

            Random rnd = new Random();

            int nCardsRemaining = NumberOfCards;
            int i;

            for (i = 0; i < nCardsRemaining; i++)
            {
                bUsedAr[i] = false;
            }

            i = 0;
            do
            {
                // A slot already taken is simply drawn again, so the last card can take many draws
                // before it finds the one free slot.
                int nR = rnd.Next(0, NumberOfCards);
                if (!bUsedAr[nR])
                {
                    // The i-th undealt card, counted from the deal point, moves with its back to
                    // random slot nR.
                    ntemp_nCardsAr[nR] = m_nCardsAr[m_nCurrCardIdx + i];
                    ntemp_nCardBacksAr[nR] = m_nCardBacksAr[m_nCurrCardIdx + i];
                    i++;
                    bUsedAr[nR] = true;
                    nCardsRemaining--;
                }
            } while (nCardsRemaining > 0);

            for (i = 0; i < NumberOfCards; i++)
            {
                m_nCardsAr[i] = ntemp_nCardsAr[i];
                m_nCardBacksAr[i] = ntemp_nCardBacksAr[i];
            }

            // m_bIsShuffled is not changed here, so on a stock Shuffle has never run on, the next
            // GetNextCard still calls Shuffle and rebuilds the full deck.
            m_nCurrCardIdx = 0;
        }

        /// <summary>
        /// Rebuilds the whole stock as every card value NumberOfDecks times in random order,
        /// dropping whatever was dealt or put back. A discard pile throws ApplicationException
        /// instead.
        /// </summary>
        public void Shuffle()
        {
            if (m_dtCurrDeckType == DeckType.TYPE_STOCK)
            {
                int[] nIndices = new int[NumberOfCardsInDeck * NumberOfDecks];
                int[] nIndicesBacks = new int[NumberOfCardsInDeck * NumberOfDecks];

                // Copies still to place for each card value, starting at NumberOfDecks.
                int[] nRandomIndexAr = new int[NumberOfCardsInDeck];
                for (int i = 0; i < NumberOfCardsInDeck; i++)
                {
                    nRandomIndexAr[i] = NumberOfDecks;
                }

                Random rnd = new Random();
                int nIdx = 0;

                while (nIdx < NumberOfCardsInDeck * NumberOfDecks)
                {
                    // A drawn value is kept only if a copy remains, so each value ends up exactly
                    // NumberOfDecks times.
                    int nR = rnd.Next(0, NumberOfCardsInDeck);
                    if (nRandomIndexAr[nR] > 0)
                    {
                        nIndices[nIdx] = nR;
                        // The back comes from CardBacks at (copies left - 1). With two decks and
                        // backs [A, B], the first copy of a value drawn gets B and the second gets
                        // A, so each value carries each back once.
                        nIndicesBacks[nIdx] = (int)m_arrCardBackList[nRandomIndexAr[nR] - 1];
                        nRandomIndexAr[nR]--;
                        nIdx++;
                    }
                }

                // The arrays are replaced, not refilled, so their length stays cards per deck
                // times decks.
                m_nCardsAr = nIndices;
                m_nCardBacksAr = nIndicesBacks;

                NumberOfCards = NumberOfCardsInDeck * NumberOfDecks;

                m_nCurrCardIdx = 0;
                m_bIsShuffled = true;
            }
            else
            {
                throw new ApplicationException("Can't shuffle Discard Pile");
            }
        }

        /// <summary>
        /// Restores the count and the deal point without shuffling. A stock deals its current
        /// arrangement again from slot 0, and a discard pile is treated as empty.
        /// </summary>
        public void Reset()
        {
            if (m_dtCurrDeckType == DeckType.TYPE_STOCK)
            {
                NumberOfCards = NumberOfCardsInDeck * NumberOfDecks;
                m_nCurrCardIdx = 0;
            }
            else
            {
                NumberOfCards = 0;
                m_nCurrCardIdx = 0;
            }
        }

        /// <summary>
        /// Returns the next card without removing it, or -1 when the pile is empty. A stock reads
        /// the slot at the deal point and a discard pile reads the slot below it.
        /// </summary>
        public int LookAtTopCard()
        {
            int nCard = -1;

            if (NumberOfCards == 0) return nCard;

            if (m_dtCurrDeckType == DeckType.TYPE_STOCK)
            {
                nCard = m_nCardsAr[m_nCurrCardIdx];
            }
            else
            {
                nCard = m_nCardsAr[m_nCurrCardIdx - 1];
            }

            return nCard;
        }

        /// <summary>
        /// Removes and returns the next card, passing its back out through p_nCardBack. A stock
        /// moves forward through the array, while a discard pile pops from its top like a stack.
        /// </summary>
        public int GetNextCard(out int p_nCardBack)
        {
            if (!m_bIsShuffled && m_dtCurrDeckType == DeckType.TYPE_STOCK) Shuffle();

            int nCard = -1;
            int nIdx = -1;

            if (NumberOfCards != 0)
            {
                if (m_dtCurrDeckType == DeckType.TYPE_STOCK)
                {
                    nCard = m_nCardsAr[m_nCurrCardIdx];
                    nIdx = m_nCurrCardIdx;
                    NumberOfCards--;
                    m_nCurrCardIdx++;
                }
                else
                {
                    nCard = m_nCardsAr[m_nCurrCardIdx - 1];
                    nIdx = m_nCurrCardIdx - 1;
                    NumberOfCards--;
                    m_nCurrCardIdx--;
                }
            }
            else
            {
                // An empty pile of either type throws here rather than returning -1 as
                // LookAtTopCard does.
                throw new ApplicationException("Out of cards in STOCK pile");
            }

            p_nCardBack = m_nCardBacksAr[nIdx];
            return nCard;
        }

        /// <summary>
        /// Adds a card and its back to the bottom of a stock; a discard pile throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void PutCard(int p_nCardIdx, int p_nCardBack)
        {
            if (m_dtCurrDeckType == DeckType.TYPE_DISCARD)
            {
                throw new IndexOutOfRangeException("attempted to restock a Discard Pile!");
            }

            // Restocking moves the undealt cards down to slot 0 and restarts dealing there, so the
            // appended cards are dealt after them, in the order they were put.
            if (m_nCurrCardIdx > 0)
            {
                // Array.Copy handles the overlap of source and destination within the same array.
                Array.Copy(m_nCardsAr, m_nCurrCardIdx, m_nCardsAr, 0, NumberOfCards);
                Array.Copy(m_nCardBacksAr, m_nCurrCardIdx, m_nCardBacksAr, 0, NumberOfCards);
                m_nCurrCardIdx = 0;
            }

            // Cards are appended after the last undealt one; at most NumberOfCardsInDeck *
            // NumberOfDecks fit.
            m_nCardsAr[NumberOfCards] = p_nCardIdx;
            m_nCardBacksAr[NumberOfCards] = p_nCardBack;
            NumberOfCards++;
        }

        /// <summary>
        /// Pushes a card and its back onto the top of a discard pile and returns the same card; a
        /// stock throws IndexOutOfRangeException.
        /// </summary>
        public int DiscardCard(int p_nCard, int p_nCardBack)
        {
            if (m_dtCurrDeckType == DeckType.TYPE_STOCK)
            {
                throw new IndexOutOfRangeException("attempted to discard to Stock Pile!");
            }

            m_nCardsAr[m_nCurrCardIdx] = p_nCard;
            m_nCardBacksAr[m_nCurrCardIdx] = p_nCardBack;
            NumberOfCards++;
            m_nCurrCardIdx++;
            return p_nCard;
        }

        /// <summary>
        /// Returns the fixed text "DECKs:" whatever the contents.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DECKs:");

            return sb.ToString();
        }
    }
}
