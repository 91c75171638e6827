using System;
using System.Drawing;

namespace Golf9Card.Cards {
    /// <summary> Called from BoardLib framework to draw the card on teh specified Graphics object.
    ///           The constructor calls Cards.Init to initialize the cards library.
    ///           The destructor calls Cards.Term to clean up after the session. 
    /// </summary>
public class Card : IDisposable {

    #region ----------------Dynamic invoke of CardsDLL routines for window's cards.dll-----------------------

    // (w,h) Width & length of a card
    internal const int DEFAULT_WIDTH  = 71;
    /// <summary>
    /// The size of one card image in pixels. Off-screen bitmaps and custom images are sized from
    /// these two constants.
    /// </summary>
    internal const int DEFAULT_HEIGHT = 97;

    #endregion //--Dynamic invoke of CardsDLL routines in window's cards.dll--------------

    #region ---------------------Data Members--------------------
    /// <summary>GDI draw in this graphics context</summary>
    Graphics m_grSurface;
    /// <summary>Device context</summary>
    IntPtr   m_hGraphicsDC;

    /// <summary>Non-zero = if last call succeded</summary>
    bool m_bLastReturnValue;
    /// <summary>Set true during Dispose to identify calls after card freed</summary>
    bool m_bDisposed;

    /// <summary>
    /// Passed as the color argument on every face and back draw.
    /// </summary>
    internal const int BORDER_MASK = 0x00FFFFFF;
    /// <summary>MODE -- 0="rank collated" 1="suit collated" cards.dll mode</summary>
    // The mode is static, so it is shared by every Card instance and by all the static index
    // conversions.
    static   int s_nMode = 0; // U.S.A.
    #endregion //-----Data Members--------

    /// <summary>
    /// Custom back and joker images come from resources, because the library calls handle only the
    /// other cards and backs.
    /// </summary>
    private Bitmap m_bmBicycleRedBack;
    private Bitmap m_bmBicycleBlueBack;
    private Bitmap m_bmJokerFace52;
    private Bitmap m_bmJokerFace53;

    #region -----------------Construction-------------
    /// <summary> Called from BoardLib framework to draw the card on teh specified Graphics object. </summary>
    public Card() {
        // Initialize Card functionality from class CardsDLL
        Init();
    }
    /// <summary>First call must be to Init</summary>
    void Init() {
        int nCardWidth = DEFAULT_WIDTH;
        int nCardHeight = DEFAULT_HEIGHT;
        // cdtInit can change the width and height passed by ref. The local copies keep the
        // constants unchanged.
        bool bReturn = CardsDLL.cdtInit(ref nCardWidth, ref nCardHeight);
        // If initialization fails, the constructor throws, so no Card exists without a working
        // library.
        if (!bReturn) {
            throw new System.IO.FileLoadException("cards.dll did not load");
        }
        m_bmBicycleRedBack = Properties.Cards_CustomImages.BicycleBackRed;
        m_bmBicycleBlueBack = Properties.Cards_CustomImages.BicycleBackBlue;
        m_bmJokerFace52 = Properties.Cards_CustomImages.Joker1 ;
        m_bmJokerFace53 = Properties.Cards_CustomImages.Joker5;
    } // Init

    /// <summary>Get MODE from the cards.dll DLL: 0="rank collated" 1="suit collated"</summary>
    public int Mode {
        get {
            return s_nMode;
        }
        // Changing the mode changes how every card index is read, including indexes already stored
        // in decks and layouts.
        set {
            s_nMode = value;
        }
    } // Mode

     /// <summary>NON-zero if last family of calls succeded</summary>
    public bool LastReturnValue {
         get { return m_bLastReturnValue; }
    }
    /// <summary>Last call must be to Term</summary>
    ~Card() {
        // Called from the finalizer with false, so the Graphics object is not touched; only
        // cdtTerm runs.
        Dispose(false);
    }
    
    public void Dispose() {
        Dispose(true);
        // The finalizer is suppressed because all cleanup has already run.
        GC.SuppressFinalize(this);
    }
    
    private void Dispose(bool p_bDisposing) {
        if (!m_bDisposed) {
            // The HDC must be released before the Graphics object is disposed; otherwise GDI+
            // still treats the surface as locked.
            if (p_bDisposing && m_grSurface != null && m_hGraphicsDC != IntPtr.Zero) {
                m_grSurface.ReleaseHdc(m_hGraphicsDC);
                m_hGraphicsDC = IntPtr.Zero;
            }
            // cdtTerm runs once per Card on the first Dispose, whether it comes from Dispose() or
            // from the finalizer.
            CardsDLL.cdtTerm();    
            if (p_bDisposing && m_grSurface != null) {
                m_grSurface.Dispose();
            }
        }
        // Set even when the block above is skipped, so a second call does nothing.
        m_bDisposed = true;
    }// Dispose
    #endregion //----------Construction----------------

    #region Helper Routines
    //-------------------------------------------------------------
    //----
    //---- Helper Routines
    //----

    /// <summary>Release this object's Window's graphics device context</summary>
    void ReleaseDC() {
        if (HasDC()) {
            m_grSurface.ReleaseHdc(m_hGraphicsDC);
            m_hGraphicsDC = IntPtr.Zero;
        }
    }
    /// <summary>As needed reaquire a device context</summary>
    void EnsureDC() {
        // The HDC is obtained lazily and kept until ReleaseDC, so several library draws in a row
        // share one GetHdc.
        if (!HasDC()) {
            m_hGraphicsDC = m_grSurface.GetHdc();
        }
    }

    // ask if this object has a graphics device context
    bool HasDC() {
        return m_hGraphicsDC != IntPtr.Zero;
    }

    /// <summary>Save the Graphics object into every card's member data.
    /// </summary>
    /// <param name="p_grSurface">Graphics context to be used.  NOT saved so can draw in diff. ones at diff times</param>
    public void Begin(Graphics p_grSurface) {
        // Any earlier HDC handle is forgotten here rather than released. End should therefore be
        // called before the next Begin.
        m_grSurface = p_grSurface;
        m_hGraphicsDC = IntPtr.Zero;
    }

    /// <summary>Last call after each drawing to free the GDI device context</summary>
	public void End() {
        // The HDC must be released before the surface is dropped; otherwise the Graphics object
        // stays locked for GDI+ drawing.
        ReleaseDC();
		m_grSurface = null;
	}
    #endregion //------Helper Routines-----------

    #region ------------ Draw Methods ------------------

    /// <summary>Used by Board to draw the card on the specified area in the specified Graphics object.
    ///          renders bitmap as a square, with the bitmap origin at both the origin and the upper-right corner, 
    ///          and the bottom-left corner is derived from the bitmap's height and width.
    /// </summary>
    /// <param name="p_ptTopLeft">Upper-left corner of card</param>
    /// <param name="p_nCardIndex">Code for which card to draw</param>
    public void DrawCard(Point p_ptTopLeft, int p_nCardIndex) {
        // Library draws need the raw HDC, while custom images below release it again to use GDI+.
        EnsureDC();
        CardRank eRank = RankFromCardIndex(p_nCardIndex);
        if (eRank == CardRank.Joker) {
            // The two jokers are 52 and 53 in rank-collated mode, 53 and 54 in suit-collated mode.
            // The first gets the first joker image; the other gets the second.
            if (p_nCardIndex == 52 + s_nMode) {
                DrawCustomCard(m_bmJokerFace52, p_ptTopLeft);
            } else {
                DrawCustomCard(m_bmJokerFace53, p_ptTopLeft);
            }
        } else {
            // The library reads every index rank-collated, and its fifth argument is the draw
            // mode: 0 draws the face.
            m_bLastReturnValue = CardsDLL.cdtDraw(m_hGraphicsDC, p_ptTopLeft.X, p_ptTopLeft.Y, ToLibraryIndex(p_nCardIndex), /*cdtFaceUp*/0, BORDER_MASK);
        }
    } // DrawCard

    /// <summary>Used by Board to draw the card back on the specified area in the specified Graphics object.
    /// </summary>
    /// <param name="p_ptTopLeft">Upper-left corner of card</param>
    /// <param name="p_cbCardBack">Which card back to draw</param>
    public void DrawCardBack(Point p_ptTopLeft, CardBack p_cbCardBack)
    {
        EnsureDC();
        // The two custom backs are bitmaps drawn with GDI+; every other back is a library image.
        switch (p_cbCardBack)
        {
            case CardBack.BicBlue:
                DrawCustomCard(m_bmBicycleBlueBack, p_ptTopLeft);
                break;
            case CardBack.BicRed:
                DrawCustomCard(m_bmBicycleRedBack, p_ptTopLeft);
                break;
            default:  // all are currently resources in the same cards.dll
                m_bLastReturnValue = CardsDLL.cdtDraw(m_hGraphicsDC, p_ptTopLeft.X, p_ptTopLeft.Y,  
                                        (int) p_cbCardBack, /*cdtBack*/1, BORDER_MASK);
                break;
        }
    } // DrawCardBack

    /// <summary>
    ///  Used by Board to draw the card backs in animation on the specified Graphics object.
    /// </summary>
    /// <param name="p_ptTopLeft">Upper-left corner of card</param>
    /// <param name="p_cbCardBack">Code for back of which card to draw.</param>
    /// <param name="p_nFrameNbr">Incremented for each animation so can be used to select image</param>
    public void DrawCardBack(Point p_ptTopLeft, CardBack p_cbCardBack, int p_nFrameNbr) {
        EnsureDC();
        // Custom backs have no animation frames, so they throw instead of falling through to
        // cdtAnimate.
        switch (p_cbCardBack)
        {
            case CardBack.BicBlue:
                throw new NotSupportedException("Can't animate custom cards");
            case CardBack.BicRed:
                throw new NotSupportedException("Can't animate custom cards");
            default: 
                m_bLastReturnValue = CardsDLL.cdtAnimate(m_hGraphicsDC, (int) p_cbCardBack, 
                                        p_ptTopLeft.X, p_ptTopLeft.Y, p_nFrameNbr);
                    break;
        }
    } // DrawCardBack

    /// <summary>
    /// Used by Board to draw the card in blue on the specified area in the specified Graphics object
    /// </summary>
    /// <param name="p_ptTopLeft">Upper-left corner of card</param>
    /// <param name="p_nCardIndex">Code for which card to draw</param>
    public void DrawHighlightedCard(Point p_ptTopLeft, int p_nCardIndex) {
        EnsureDC();
        CardRank eRank = RankFromCardIndex(p_nCardIndex);
        if (eRank == CardRank.Joker) {
            if (p_nCardIndex == 52) {
                throw new NotSupportedException("[NOT IMPLEMENTED] No ability to highlight custom card face");
            } else {
                throw new NotSupportedException("[NOT IMPLEMENTED] No ability to highlight custom card face");
            }
        } else {
            // Mode 2 draws the face highlighted, as the summary describes.
            m_bLastReturnValue = CardsDLL.cdtDraw(m_hGraphicsDC, p_ptTopLeft.X, p_ptTopLeft.Y, p_nCardIndex, (int) CardMode.Highlight, BORDER_MASK);
        }
    } // DrawHighlightedCard

    /// <summary>
    /// Used by Board to draw a 'card' with the card back image (p_nCardIndex=1) in the specified color
    /// Used to mark the spot for dropping the discard back into
    /// </summary>
    /// <param name="p_ptTopLeft">Upper-left corner of card</param>
    /// <param name="p_cColor">Color to draw the card in</param>
    public void DrawEmptyCard(Point p_ptTopLeft, Color p_cColor) {
        EnsureDC();
        // Mode 3 draws a ghost outline tinted with the given color.
        m_bLastReturnValue = CardsDLL.cdtDraw(m_hGraphicsDC, p_ptTopLeft.X, p_ptTopLeft.Y, 1, (int) CardMode.Ghost, (uint) p_cColor.ToArgb());
    } // DrawEmptyCard

    /// <summary>
    /// Used by Board to stretch the card to the specified width & height
    /// </summary>
    /// <param name="p_ptTopLeft">Upper-left corner of card</param>
    /// <param name="p_ptBottomRight">Lower-right corner of card</param>
    /// <param name="p_nCardIndex">Code for which card to draw</param>
    public void DrawExtrudedCard(Point p_ptTopLeft, Point p_ptBottomRight, int p_nCardIndex) {
        EnsureDC();
        CardRank eRank = RankFromCardIndex(p_nCardIndex);
        if (eRank == CardRank.Joker) {
            if (p_nCardIndex == 52) {
                throw new NotSupportedException("[NOT IMPLEMENTED] No ability to draw extruded custom card face");
            } else {
                throw new NotSupportedException("[NOT IMPLEMENTED] No ability to draw extruded custom card face");
            }
        } else {
            // Width and height come from the two corners. Example: (10,10) and (81,107) give 71 x
            // 97.
            Size szCard = new Size(p_ptBottomRight.X - p_ptTopLeft.X, // W/L
                                   p_ptBottomRight.Y - p_ptTopLeft.Y);
            m_bLastReturnValue = CardsDLL.cdtDrawExt(m_hGraphicsDC, p_ptTopLeft.X, 
                p_ptTopLeft.Y, szCard.Width, szCard.Height, ToLibraryIndex(p_nCardIndex), /*cdtFaceUp*/0, BORDER_MASK);
        }
    } // DrawExtrudedCard

    /// <summary>
    ///  Used to draw the cards while "rotating" in 3D or to otherwise "scramble" the cards
    /// </summary>
    /// <param name="p_ptUpperLeft">The upper left point of the (unrotated) card</param>
    /// <param name="p_ptUpperRight">A point (rotated) to the right of p_ptUpperLeft at the top of the card</param>
    /// <param name="p_ptLowerLeft">A point (rotated) below p_ptUpperLeft at the left of the card</param>
    /// <param name="p_nCardIndex">Which card to draw</param>
    public void DrawRotatedCard(Point p_ptUpperLeft, Point p_ptUpperRight, Point p_ptLowerLeft, int p_nCardIndex) {
        // 1. construct off-screen bitmap of card
        using( Bitmap bmOffScreen = new Bitmap(DEFAULT_WIDTH, DEFAULT_HEIGHT) ) {    
            // The card is drawn at 0,0 on a bitmap exactly one card in size, so the bitmap corners
            // are the card corners.
            InternalDrawCard(bmOffScreen, new Point(0,0), p_nCardIndex);

            // 2. draw rotated off-screen
            // "A rotated and skewed image is defined by an array of three Points" 
            //   "destPoints is the destination for three points of the original rectangle" StrartPoint=p_ptUpperLeft 
            // The image is mapped to the destination polygon as follows:
            //      The upper-left point of the rectangle maps to the first point of destPoints.
            //      The upper-right point of the rectangle maps to the second point of destPoints.
            //      The lower-left point of the rectangle maps to the third point of destPoints.
            //      The lower-right point of the destination polygon is inferred from destPoints
            this.ReleaseDC();

            Point[] destPoints = new Point[3] { p_ptUpperLeft, p_ptUpperRight, p_ptLowerLeft };
            m_grSurface.DrawImage(bmOffScreen, destPoints);
        } // bmOffScreen's Dispose now called for us
    } // DrawRotatedCard

    /// <summary>
    /// Draw the card rotated by p_nAngle degrees counter clockwise around a fixed pivot Point
    /// </summary>
    /// <param name="p_ptUpperLeft">fixed pivot point</param>
    /// <param name="p_nAngle"> angle of deflection needed to rotate around pivot point </param>
    /// <param name="p_nCardIndex">Index of the bitmap to be drawn</param>
    public void DrawRotatedCard(Point p_ptUpperLeft, int p_nAngle, int p_nCardIndex) {
        // 1. construct off-screen bitmap of card
        using (Bitmap bmOffScreen = new Bitmap(DEFAULT_WIDTH, DEFAULT_HEIGHT)) {
            InternalDrawCard(bmOffScreen, new Point(0,0), p_nCardIndex);
            this.ReleaseDC();

            // 2. draw rotated off-screen
            // "A rotated and skewed image is defined by an array of three Points" 
            //   "destPoints is the destination for three points of the original rectangle" StrartPoint=p_ptUpperLeft 
            // The image is mapped to the destination polygon as follows:
            //      The upper-left point of the rectangle maps to the first point of destPoints.
            //      The upper-right point of the rectangle maps to the second point of destPoints.
            //      The lower-left point of the rectangle maps to the third point of destPoints.
            //      The lower-right point of the destination polygon is inferred from destPoints
            double rAngle = ((double) p_nAngle / 180)* Math.PI;
            // The top edge turns counter-clockwise, which is why sine is subtracted from Y. At 90
            // degrees the upper-right corner lands at (X, Y - 71).
            Point pUL = new Point(p_ptUpperLeft.X + (int) (Card.DEFAULT_WIDTH  * Math.Cos(rAngle)),
                                    p_ptUpperLeft.Y + (int)(-Card.DEFAULT_WIDTH * Math.Sin(rAngle))  );
            // The left edge turns with the top edge. At 90 degrees the lower-left corner lands at
            // (X + 97, Y), and the card lies on its side.
            Point pLL = new Point(p_ptUpperLeft.X + (int)(Card.DEFAULT_HEIGHT  * Math.Sin(rAngle)),
                p_ptUpperLeft.Y + (int)(Card.DEFAULT_HEIGHT * Math.Cos(rAngle)));
            Point[] destPoints = new Point[3] { p_ptUpperLeft, pUL, pLL };
            m_grSurface.DrawImage(bmOffScreen, destPoints);
        } // bmOffScreen's Dispose now called for us
    } // DrawRotatedCard

    //============ Helper Methods ==============================

    /// <summary>
    /// Draw the card specified into the p_ptTopLeft in the Bitmap in the Graphics context
    /// </summary>
    /// <param name="p_bmOffScreenBitmap">Into which to draw card</param>
    /// <param name="p_ptTopLeft">Uperleft position</param>
    /// <param name="p_nCardIndex">Which card to draw</param>
    private void InternalDrawCard(Image p_bmOffScreenBitmap, Point p_ptTopLeft, int p_nCardIndex) {

        // The bitmap gets its own Graphics and HDC, so the on-screen HDC is not involved; finally
        // releases the bitmap HDC even when the draw fails.
        using (Graphics grOffScreenBitmap = System.Drawing.Graphics.FromImage(p_bmOffScreenBitmap)) {
            IntPtr bmOffScreenDC = IntPtr.Zero;
            try {
                bmOffScreenDC = grOffScreenBitmap.GetHdc();
                m_bLastReturnValue = CardsDLL.cdtDraw(bmOffScreenDC, p_ptTopLeft.X, p_ptTopLeft.Y, ToLibraryIndex(p_nCardIndex), /*cdtFaceUp*/0, BORDER_MASK);
            } finally {
                if (bmOffScreenDC != IntPtr.Zero) {
                    grOffScreenBitmap.ReleaseHdc(bmOffScreenDC);
                }
            }
        } // grOffScreenBitmap's Dispose now called for us
    } // InternalDrawCard(3-args)


    /// <summary>
    /// For drawing the custom card images (jokers and card backs)
    /// </summary>
    /// <param name="p_bmBitmap">Which custom image to draw</param>
    /// <param name="p_ptUpperLeft">Where to place face image</param>
    private void DrawCustomCard(System.Drawing.Image p_bmBitmap, Point p_ptUpperLeft) 
    {
        // The custom image is stretched to exactly 71 x 97 whatever its own size, so it lines up
        // with the library cards.
        Point ptUpperRight = new Point(p_ptUpperLeft.X + Card.DEFAULT_WIDTH , p_ptUpperLeft.Y);
        Point ptLowerLeft = new Point(p_ptUpperLeft.X, p_ptUpperLeft.Y + Card.DEFAULT_HEIGHT );
        // Releasing the HDC first lets GDI+ DrawImage use the surface. The next library draw
        // reacquires it through EnsureDC.
        this.ReleaseDC();
        Point[] destPoints = new Point[3] { p_ptUpperLeft, ptUpperRight, ptLowerLeft };
        m_grSurface.DrawImage(p_bmBitmap, destPoints);
    } // DrawCustomCard

    #endregion //---------- Draw Methods ----------------

    #region --Helper Methods-- 
    //-------------------------------------------------------------
    //---- Helper Methods
    //----

    /// <summary>
    /// Given a card rank and suit return the numeric code used to get an image from cards.dll  
    /// </summary>
    /// <param name="p_csSuit">Diamonds, Hearts, Clubs, Spades </param>
    /// <param name="p_crRank">Card Rank i.e. A, 2..10, J, Q, K, Joker</param>
    /// <returns>A number used to access an image in cards.dll</returns>
    public static int ToCardIndex(CardSuit p_csSuit, CardRank p_crRank) {
        int nIndex; // 1..54
        // nIndex is 1+ the (rank,suit)'s offset in the cards.dll bitmap resource table. 
        // To get from the nIndex to a rank and suit:
        //      eg cdtDraw(handle_of_device_context_in_form, 10, 10, 2, 0, 16777215)
        
        switch (s_nMode) {
            case 0: // RankCollated = 0
                // 1..52 for all 13 ranks of each of the 4 suits [+ 2 for jokers if using them]
                if (p_crRank == CardRank.Joker) {
                    nIndex = 52 + ((int) p_csSuit % 2);
                } else { 
                    // Rank-collated: four suits per rank. Example: rank 1, suit 2 gives 1 * 4 + 2
                    // = 6.
                    nIndex = ((int) p_crRank * 4) + (int) p_csSuit;
                }
                break;
            case 1: // SuitCollated = 1
                // 1..52 for all 4 suits of each of the 13 ranks [+ 2 for jokers if using them]
                //		"AC", "2C", ..."KC",
                //		"AD", "2D", ..."KD",
                //		"AH", "2H", ..."KH",
                //		"AS", "2S", ..."KS"
                if (p_crRank == CardRank.Joker) {
                    nIndex = 53 + ((int) p_csSuit % 2);
                } else { 
                    // Suit-collated: thirteen ranks per suit, starting at 1. Example: rank 0, suit
                    // 1 gives 1 + 0 + 13 = 14.
                    nIndex = 1 + (int) p_crRank + (13 * ((int) p_csSuit));
                }
                break;
            default:
                // Any other mode gives 0, which is not checked here.
                nIndex = 0;
                break;
        } // switch MODE
        return nIndex;
    } // ToCardIndex

    /// <summary>
    /// The library reads every face index rank-collated (rank * 4 + suit), whatever the mode.
    /// </summary>
    private static int ToLibraryIndex(int p_nCardIndex) {
        return s_nMode == 0 ? p_nCardIndex :
            (int) RankFromCardIndex(p_nCardIndex) * 4 + (int) SuitFromCardIndex(p_nCardIndex);
    } // ToLibraryIndex

    /// <summary>
    /// A card back's enum value is already its library index.
    /// </summary>
    public static int ToCardIndex(CardBack p_cbBack) {
        return (int) p_cbBack;
    } // ToCardIndex(from card back)

    /// <summary>For MODE =RankCollated, the code returned from ToCardIndex goes from [0..51].
    /// For MODE =SuitCollated, the returns [1..52]. 
    /// See fn RankFromCardIndex to get just the rank.
    /// See fn ToCardName to get both rank and suit.
    /// </summary>
    /// <param name="p_nCardIndex">Index @ which CardsDLL stores BMP</param>
    /// <exception cref="ApplicationException">if p_nCardIndex does not index a valid card</exception>
    /// <returns>Suit represented by the specified index</returns>
    public static CardSuit SuitFromCardIndex(int p_nCardIndex) {
        // In suit-collated mode, indexes 1 through 52 are in 13 blocks per suit. Example: 14 gives
        // (14 - 1) / 13 = suit 1.
        if (s_nMode == 1 && p_nCardIndex >= 1 && p_nCardIndex <= 52) {
            return (CardSuit) ((p_nCardIndex - 1) / 13);
        } else if (s_nMode == 0 && p_nCardIndex >= 0 && p_nCardIndex <= 51) {
            return (CardSuit) (p_nCardIndex % 4);
        } else if (s_nMode == 1 && p_nCardIndex >= 53 && p_nCardIndex <= 54) {
            throw new System.ApplicationException("A Joker does not have Suit");
        } else if (s_nMode == 0 && p_nCardIndex >= 52 && p_nCardIndex <= 53) {
            throw new System.ApplicationException("A Joker does not have Suit");
        } else {
            throw new System.ApplicationException("Suite only valid to SuitCollated, RankCollated modes.");
        }
    } // SuitFromCardIndex

    /// <summary>Construct the card name from its @ index suitable to index one of the bitbap resources.
    /// </summary>
    /// <param name="p_nCardIndex">Rank & Suit Data source</param>
    /// <returns>examples: eg "Ace of Diamonds" or "Jack of Clubs" or "3 of Spades"</returns>
    public static string ToCardName(int p_nCardIndex) {
        // A negative index stands for an empty spot and is named "blank card" without any lookup.
        if (p_nCardIndex >= 0) {
            CardRank eRank = RankFromCardIndex(p_nCardIndex);
            String sRank;
            // This numeric name is the default; the switch overrides it for named ranks. Example:
            // rank 1 gives "2".
            sRank = ((int)eRank + 1).ToString(); 
                    switch (eRank) {
                        case CardRank.Ace   : sRank="Ace";   break; 
                        case CardRank.Jack  : sRank="Jack";  break;
                        case CardRank.Queen : sRank="Queen"; break;
                        case CardRank.King  : sRank="King";  break;
                        case CardRank.Joker  : sRank="Joker";  break;
                    }
            // A joker has no suit, and SuitFromCardIndex would throw for it, so it returns before
            // the suit lookup.
            if (sRank == "Joker")
                return sRank;
            CardSuit eSuit = SuitFromCardIndex(p_nCardIndex);
            string sSuit;
            switch (eSuit) {
                case CardSuit.Clubs:    sSuit = "Clubs";    break;
                case CardSuit.Diamonds: sSuit = "Diamonds"; break;
                case CardSuit.Hearts:   sSuit = "Hearts";   break;
                case CardSuit.Spades:   sSuit = "Spades";   break;
                default:                sSuit = "?suit?";   break;
            }
            return sRank+" of "+sSuit;
        } else {
            return "blank card";
        }
    } // ToCardName

    /// <summary> For MODE =RankCollated, the code returned from ToCardIndex goes from [0..51].
    /// For MODE =SuitCollated, the returns [1..52]. 
    /// See fn SuitFromCardIndex to get just the suit.
    /// See fn ToCardName to get both rank and suit.
    /// </summary>
    /// <param name="p_nCardIndex">Index @ which CardsDLL stores BMP</param>
    /// <exception cref="System.Data.DataException">if p_nCardIndex does not index a valid card</exception>
    /// <returns>Rank represented by the specified index</returns>
    public static CardRank RankFromCardIndex(int p_nCardIndex) {
        CardRank crRank;
        // Suit-collated: the rank repeats every 13. Example: 14 gives (14 - 1) % 13 = rank 0.
        if (s_nMode == 1 && p_nCardIndex >= 1 && p_nCardIndex <= 52) {
            crRank = (CardRank) ((p_nCardIndex - 1) % 13);
        } else if (s_nMode == 0 && p_nCardIndex >= 0 && p_nCardIndex <= 51) {
            crRank = (CardRank) (p_nCardIndex / 4);
        } else if (s_nMode == 1 && p_nCardIndex >= 53 && p_nCardIndex <= 54)
        {
            crRank = CardRank.Joker;
        } else if (s_nMode == 0 && p_nCardIndex >= 52 && p_nCardIndex <= 53)
        {
            crRank = CardRank.Joker;
        } else {
            // An index outside the current mode's range throws. Callers such as DrawCard therefore
            // throw on an invalid index.
            throw new System.Data.DataException("Rank only valid to SuitCollated, RankCollated modes.");
        }
        return crRank;
    } // RankFromCardIndex

    #endregion // Helper methods--  
   } // end of class Card
} // namespace Golf9Card.Cards
