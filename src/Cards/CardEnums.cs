namespace Golf9Card.Cards
{
	/// <summary>
	/// Describes the possible suits of cards in a standard deck
	/// </summary>
	public enum CardSuit
	{
		Clubs,
		Diamonds,
		Hearts,
		Spades
	};

	/// <summary>
	/// Describes the order or ranks in a deck of playing cards
	/// </summary>
	public enum CardRank
	{
		Ace,
		Two,
		Three,
		Four,
		Five,
		Six,
		Seven,
		Eight,
		Nine,
		Ten,
		Jack,
		Queen,
		King,
		Joker
	}


	public enum CardMode
	{
		RankCollated,
		SuitCollated,
		Highlight,
		Ghost,
		Remove,
		InvisibleGhost,
		DeckX,
		DeckO
	};


	public enum CardBack
	{
		/// <summary>
		/// The values start at 53, which keeps them apart from smaller card index values. Each
		/// later back counts up by one from here.
		/// </summary>
		Crosshatch = 53,
		Weave1,
		Weave2,
		Robot,
		Flowers,
		Vine1,
		Vine2,
		Fish1,
		Fish2,
		Shells,
		Castle,
		Island,
		CardHand,
		Unused,
		X,
		O,
		BicBlue,
		BicRed
	};

}
