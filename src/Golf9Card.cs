using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using Golf9Card.Cards;
using System.IO;

namespace Golf9Card {
    /// <summary>
    /// Entry point. Visual styles and text rendering must be set before the first form is created,
    /// so these calls come before Application.Run.
    /// </summary>
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GameTableFrm());
        }
    }

    /// <summary>This class encapsulates knowledge of the layout of a Golf layout. cards facing up or down.</summary>
    public class Board { 
       
        #region -------------------CONSTANTS-----------------
        /// <summary>When the stock pile falls below this limit, reshuffle the discard pile into it</summary>
        public const int RESHUFFLE_DISCARDS_LIMIT = 10;
        #endregion //-------  CONSTANTS    ------------------

        #region --------------Data Members--------------
        /// <summary>
        /// True while the player is working with the card taken from the discard pile rather than
        /// from the stock pile.
        /// </summary>
        private bool m_bUsingDiscard;
        /// <summary>The card image the use has clicked MouseDown when dragging to drop back or receive a drop</summary>
        private int m_nSelectedCard;
        /// <summary>The card back (pattern on the back) of the selected card</summary>
        private int m_nSelectedCardBack;
        /// <summary>If UsingDiscard, then this is the card that was turned up</summary>
        private int m_nTurnedCard;
        /// <summary>
        /// Back pattern of TurnedCard. It is kept alongside the card so the card can go back onto a
        /// pile with the same back.
        /// </summary>
        private int m_nTurnedCardBack;
        #endregion //--------  Data Members  ------------

        /// <summary>
        /// Both layouts are created once per Board and are readonly; each new game resets them
        /// instead of replacing them.
        /// </summary>
        readonly Layout m_loHumanPlayerLayout;
        readonly Layout m_loComputerPlayerLayout;

        /// <summary>Unplayed deck (not including discarded cards)</summary>
        private Deck m_dkStockPile;
        /// <summary>Stack of cards in the discard pile</summary>
        private Deck m_dkDiscardPile;

        /// <summary>For updating the Comp's table display</summary>
        readonly GameTableFrm m_frmGame;

        /// <summary>Source of truth regarding the rules and house rules of game and colors of card backs</summary>
        readonly Options m_optOptions;

        /// <summary>
        /// False until the first hand is dealt and after EndHand; BeginNextHand sets it back to
        /// true once the deal is complete.
        /// </summary>
        bool m_bInGame;
        #region --------construction---------

        /// <summary>
        /// The stock and discard piles stay null until BeginNewGame runs, which is why the
        /// pile-count properties and AreCardsInPiles check for null.
        /// </summary>
        public Board(ref Options p_optOptions, GameTableFrm p_frmGameWindow) {
            m_optOptions = p_optOptions;
            m_frmGame = p_frmGameWindow;
            m_bInGame = false;
            m_loHumanPlayerLayout = new Layout(this, ref m_optOptions);
            m_loComputerPlayerLayout = new Layout(this, ref m_optOptions);

        }  // construction
        #endregion //------construction----------

        public enum RegionType {
            STOCK_PILE,      // 0
            DISCARD_PILE,    // 1
            COMP_PLAYER_LAYOUT,
            HUMAN_PLAYER_LAYOUT,
            UNKNOWN  // undetermined
        }

        #region Properties
        /// <summary>If using discard pile, then this is the card that was turned up</summary>
        public bool UsingDiscard {
            get {
                return m_bUsingDiscard;
            }
            set {
                m_bUsingDiscard = value;
            }
        }

        /// <summary>If using a 'taking' a card now, it is this one.  It will be used if user drags it into their layout</summary>
        public int SelectedCard {
             get { return m_nSelectedCard;
                }
             set { m_nSelectedCard = value; 
                   }
            }
        public int SelectedCardBack
        {
            get { return m_nSelectedCardBack; }
            set { m_nSelectedCardBack = value; }
        }
        /// <summary>After discarding a card (from a layout), remember which card came off so can check it against others</summary>
        public int TurnedCard {
             get { return m_nTurnedCard;
                }
             set { m_nTurnedCard = value; 
                    }
            }

        /// <summary>After discarding a card (from a layout), remember which card back on other side of card</summary>
        public int TurnedCardBack { 
            get { return m_nTurnedCardBack;
                      }
            set { m_nTurnedCardBack = value;
                      }
        }    

        /// <summary>Relay last line to GameTableFrm for display purposes</summary>
        public string LogMsg {
            set {
                m_frmGame.Log = value;
            }
        }
        #endregion //-------  Properties  ------------

        #region -----------Methods---------------

        /// <summary> Discard the current layout, creat a new one & any new controls needed</summary>
        public void BeginNewGame() {

            // Jokers add two cards per deck, and the size chosen here must match the count that
            // CheckTotalsAndGripe expects.
            Deck.DeckSize eDeckSize = m_optOptions.UseJokers ? Deck.DeckSize.WITH_JOKERS :
                                                        Deck.DeckSize.WITHOUT_JOKERS;
            m_dkStockPile = new Deck(m_optOptions.NbrDecks, 
                                Deck.DeckType.TYPE_STOCK, eDeckSize, m_optOptions.CardBacks);
            // The discard pile is built with the same deck count, size and backs as the stock
            // pile, but as TYPE_DISCARD.
            m_dkDiscardPile = new Deck(m_optOptions.NbrDecks,
                                Deck.DeckType.TYPE_DISCARD, eDeckSize, m_optOptions.CardBacks); 

            // Layouts are reset after the new piles exist, so BeginNextHand deals into empty
            // layouts from a fresh stock.
            m_loHumanPlayerLayout.Reset();
            m_loComputerPlayerLayout.Reset();
            m_dkStockPile.CardBacks =  m_optOptions.CardBacks;
            BeginNextHand();
        }

        public void EndHand() {
            m_bInGame = false;
        }

        public void BeginNextHand()
        {
            // Cards left from the previous hand go to the discard pile before the deal, so no card
            // leaves play between hands.
            if (m_loHumanPlayerLayout.IsCardsInLayout) {
                m_loHumanPlayerLayout.DiscardLayout(m_dkDiscardPile);
            }
            if (m_loComputerPlayerLayout.IsCardsInLayout) {
                m_loComputerPlayerLayout.DiscardLayout(m_dkDiscardPile);
            }
            // The human layout is dealt before the computer layout, and both are dealt before the
            // first discard is turned up.
            m_loHumanPlayerLayout.Deal(m_dkStockPile);
            m_loComputerPlayerLayout.Deal(m_dkStockPile);

            int nCardBack;
            // The first stock card starts the discard pile. This draw can trigger a reshuffle,
            // because it goes through TakeNextStockCard.
            int nIndex = TakeNextStockCard(out nCardBack);
            ThrowDiscard(nIndex, nCardBack);
            // The computer's start cards are turned up only after its layout has been dealt.
            m_loComputerPlayerLayout.TurnOverStartCards();
            m_bInGame = true;
        }

        /// <summary>
        /// Empties both piles and both layouts, then shuffles the stock.
        /// </summary>
        public void Restart() {
            m_dkStockPile.Reset();
            m_dkDiscardPile.Reset();
            m_loHumanPlayerLayout.Reset();
            m_loComputerPlayerLayout.Reset();

            m_dkStockPile.Shuffle();
        }

        #region Persistence
        /// <summary>
        /// Save data about current game, including the state of the current hand to disk
        /// </summary>
        /// <param name="p_swOutFile">An already opened file to save the data to.  Closed here when done.</param>
        public void SaveToFile(StreamWriter p_swOutFile) {
            // The file always holds five lines in this order: human layout, computer layout,
            // stock, discard and the in-game flag.
            p_swOutFile.WriteLine(m_loHumanPlayerLayout.ToString());
            p_swOutFile.WriteLine(m_loComputerPlayerLayout.ToString());
            p_swOutFile.WriteLine(m_dkStockPile.ToString());
            p_swOutFile.WriteLine(m_dkDiscardPile.ToString());
            p_swOutFile.WriteLine(m_bInGame.ToString());
            // The writer is closed here, so the caller must not write to it or close it again.
            p_swOutFile.Close();
        }
        #endregion //-----Persistence-------

        #region Layout - Exposed Methods 
        //-------------------------------------------------------
        //--- Pass thru methods to the layout objects

        /// <summary>
        /// Returns info about whether the card at teh location is face up or face
        /// down for the human player.
        /// </summary>
        /// <param name="p_nRow">player's playing position, zero-based row</param>
        /// <param name="p_nCol">player's playing position, zero-based column</param>
        /// <returns>true, if card face up, false if a card back</returns>
        public bool IsHumanPlayerCardFaceUp(int p_nRow, int p_nCol) {
 	        return m_loHumanPlayerLayout.IsCardFaceUp(p_nRow, p_nCol);
        }

        public bool IsCardPairedInComputerLayout(int p_nCard) {
            return m_loComputerPlayerLayout.IsMatchingCard(p_nCard);
        }

        public bool IsCompCardPaired(int p_nRow, int p_nCol, int p_nCard) {
            return m_loComputerPlayerLayout.DoesCardMatch(p_nRow, p_nCol, p_nCard);
        }

        /// <summary>
        /// Turn over a card in the computer player's layout
        /// </summary>
        /// <param name="p_nRow">player's playing position, zero-based row</param>
        /// <param name="p_nCol">player's playing position, zero-based column</param>
        public void TurnUpCompPlayerCard(int p_nRow, int p_nCol) {
            m_loComputerPlayerLayout.FlipCard(p_nRow, p_nCol);
        }

        #endregion //--- Layout - Exposed Methods--------

        #region --------------Pile Methods----------
        /// <summary> If there are cards, return the top one.</summary>
        public int LookAtDiscard() {
            return m_dkDiscardPile.LookAtTopCard();
        }

        /// <summary>WARNING: Call only if player is really seeing this card so results can include card count</summary> 
        public int LookAtStockCard()
        {
            return m_dkStockPile.LookAtTopCard();
        }

        /// <summary>Put p_nCardIndex card on top of the discard deck</summary>
        public int ThrowDiscard(int p_nCardIndex, int p_nCardBack) {
            int nCardCt = m_dkDiscardPile.DiscardCard(p_nCardIndex, p_nCardBack);
            return nCardCt; 
        }

        /// <summary>Return the next card in play (not in the discard) pile
        ///  Return the card back for the card removed too</summary>
        public int TakeNextStockCard(out int p_nCardBack)
        {
            // The reshuffle happens before the draw. For example, with 9 cards left in the stock
            // the discards are folded in first, and only then is the top card taken.
            if (m_dkStockPile.NumberOfCards < RESHUFFLE_DISCARDS_LIMIT) { 
                ReshuffleDiscardPileContents();
            }
            int nNextCard = m_dkStockPile.GetNextCard(out p_nCardBack);
            return nNextCard;
        }
       
        /// <summary>
        /// Discard contents reshuffled into bottom of stock pile.  Top card on ReshuffleDiscardPileContents
        ///  stays on top.
        /// </summary>
        public void ReshuffleDiscardPileContents() {
            // The top discard is lifted off first and put back after the loop, so the card the
            // player last saw stays on top of the discard pile.
            int nCardCt = m_dkDiscardPile.NumberOfCards - 1;
            int nCardBack;
            int nTopCard= m_dkDiscardPile.GetNextCard(out nCardBack);  
            for (int n=0; n < nCardCt; n++) {
                int nCardBack2;
                int nCard = m_dkDiscardPile.GetNextCard(out nCardBack2);
                m_dkStockPile.PutCard(nCard,nCardBack2);
            }
            // Putting the saved top card back after the others have moved keeps it visible as the
            // top discard.
            m_dkDiscardPile.DiscardCard(nTopCard,nCardBack);  
            // Only the stock is shuffled, which mixes the returned discards into whatever stock
            // remained.
            m_dkStockPile.ShuffleRemaining();
        }

        public int TakeDiscard(out int p_nCardBack) {
            return m_dkDiscardPile.GetNextCard(out p_nCardBack);
        }

        public int NbrCardsInDiscardPile {
            get {
                // Returns 0 before the first game, while the pile has not been created yet.
                if (m_dkDiscardPile == null)
                    return 0;
                return m_dkDiscardPile.NumberOfCards;
            }
        }

        public int NbrCardsInStockPile {
            get {           
                if (m_dkStockPile == null)
                    return 0;
                return m_dkStockPile.NumberOfCards;
            }
        }

        #endregion //----- pile methods------

        /// <summary>Get data out of the layout</summary>
        public System.Collections.ArrayList GetComputerSingleCardPlays(int p_nCardToPlay) {
            return m_loComputerPlayerLayout.GetSingleCardPlays(p_nCardToPlay);
        }

        /// <summary>Get data out of the layout</summary>
        public System.Collections.ArrayList GetComputerMatchingPlays(int p_nCardToPlay) {
            return m_loComputerPlayerLayout.GetMatchingPlays(p_nCardToPlay);
        }

        public System.Collections.ArrayList GetComputerNonMatchingPlays(int p_nCardToPlay, int p_nFaceDownCt, int p_nCurrentScore) {
            return m_loComputerPlayerLayout.GetNonMatchingPlays(p_nCardToPlay, p_nFaceDownCt, p_nCurrentScore);
        }

        /// <summary>Get data out of the layout</summary>
        public int GetCompPlayerCard(int p_nRow, int p_nCol) {
            return m_loComputerPlayerLayout.GetCard(p_nRow, p_nCol);
        }

        public int GetHumanPlayerCard(int p_nRow, int p_nCol) {
            return m_loHumanPlayerLayout.GetCard(p_nRow, p_nCol);
        }
        /// <summary>Turn up all cards in both layouts</summary>
        public void TurnUpAllCards()
        {
            m_loHumanPlayerLayout.TurnUpAllCards();
            m_loComputerPlayerLayout.TurnUpAllCards();
        }
        /// <summary>Get data out of the layout</summary>
        public int HumanUpturnedCardCount {
            get {
                return m_loHumanPlayerLayout.GetUpturnedCardCount();  // Count the human's upturned cards
            }
        }

        /// <summary>Get data out of the layout</summary>
        public int CompPlayerUpturnedCardCount {
            get {
                return m_loComputerPlayerLayout.GetUpturnedCardCount(); // Count the comp's upturned cards
            }
        }

        /// <summary>For example, when dropping a card from the discard pile.</summary>
        public void TurnUpHumanPlayerCard(int p_nRow, int p_nCol) {
            // The card is flipped only when it is face down, because FlipCard toggles and would
            // otherwise turn a face-up card back down.
            if (!m_loHumanPlayerLayout.IsCardFaceUp(p_nRow, p_nCol))
                m_loHumanPlayerLayout.FlipCard(p_nRow, p_nCol);
        }

        /// <summary>Get data out of the layout</summary>
        public int RemoveHumanPlayerCard(int p_nRow, int p_nCol, out int p_nCardBack) {
            return m_loHumanPlayerLayout.RemoveCard(p_nRow, p_nCol, out p_nCardBack);
        }

        /// <summary>Get data out of the layout</summary>
        public int RemoveCompPlayerCard(int p_nRow, int p_nCol, out int p_nCardBack) {
            return m_loComputerPlayerLayout.RemoveCard(p_nRow, p_nCol, out p_nCardBack);
        }

        /// <summary>Set or replace info about a card in the human Player's layout</summary>
        public void SetHumanPlayerCard(int p_nRow, int p_nCol, int p_nCardIndex, int p_nCardBack) {
            m_loHumanPlayerLayout.SetCard(p_nRow, p_nCol, p_nCardIndex, p_nCardBack);
        }
        /// <summary>Set or replace info about a card in the computer Player's layout</summary>
        public void SetCompPlayerCard(int p_nRow, int p_nCol, int p_nCardIndex, int p_nCardBack) {
            m_loComputerPlayerLayout.SetCard(p_nRow, p_nCol, p_nCardIndex, p_nCardBack);
        }

        public int HumanPoints
        {
            get {
                return m_loHumanPlayerLayout.GetLayoutPoints();
            }
        }

        public int ComputerPoints
        {
            get {
                return m_loComputerPlayerLayout.GetLayoutPoints();
            }
        }

        public bool InGame {
            get { return m_bInGame; }
        }

        /// <summary>
        /// True only once BeginNewGame has created both piles.
        /// </summary>
        public bool AreCardsInPiles()
        {
            if (m_dkStockPile == null || m_dkDiscardPile == null) { 
                return false;
            } else { 
                return true;
            }
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are removed from release builds.
        /// </summary>
        [Conditional("DEBUG")]
        void CheckTotalsAndGripe() {
            // Every card must be in exactly one of the four places: stock, discard, computer
            // layout or human layout.
            int nTotalCards = m_dkStockPile.NumberOfCards +
                        m_dkDiscardPile.NumberOfCards +
                        m_loComputerPlayerLayout.NumberOfCards +
                        m_loHumanPlayerLayout.NumberOfCards;
            // Example: 3 decks with jokers gives 3 * 52 + 3 * 2 = 162 cards.
            int nExpected = m_optOptions.NbrDecks * 52;
            if (m_optOptions.UseJokers) {
                nExpected += m_optOptions.NbrDecks * 2;
            }
            if (nExpected != nTotalCards) {
                MessageBox.Show(string.Format("card total is {0} vs. {1}", nTotalCards, nExpected),
                "WARNING: Incorrect # cards in play", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion // ---- Methods ---------------------------------
    }  // end of class board

} // end of namespace
