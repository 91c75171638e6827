using System;
using System.Runtime.InteropServices;
using Golf9Card;

namespace Golf9Card.Cards
{
	/// <summary>
	/// Description of Cards.
	/// </summary>
	public class CardsDLL
	{
		/// <summary>
		/// Initializes cards.dll
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
	    [DllImport("cards.dll", CallingConvention = CallingConvention.Winapi,
	              CharSet = CharSet.Auto, ExactSpelling = true)]
	    public static extern bool cdtInit(ref int width, ref int height);
	    
	    /// <summary>
	    /// Releases cards.dll
	    /// </summary>
	    [DllImport("cards.dll", CallingConvention = CallingConvention.Winapi,
	              CharSet = CharSet.Auto, ExactSpelling = true)]
	    public static extern void cdtTerm();

	    /// <summary>
	    /// Draws a card through cards.dll
	    /// </summary>
	    /// <param name="hdc"></param>
	    /// <param name="x"></param>
	    /// <param name="y"></param>
	    /// <param name="card"></param>
	    /// <param name="type"></param>
	    /// <param name="color"></param>
	    /// <returns></returns>
	    [DllImport("cards.dll", CallingConvention = CallingConvention.Winapi,
	              CharSet = CharSet.Auto, ExactSpelling = true)]
	    public static extern bool cdtDraw(
	    	IntPtr hdc,		int x,		int y,		int card,
	    	int type,		uint color);

	    /// <summary>
	    /// This draws the card stretched to the given dx by dy size. It uses the same card, type
	    /// and color arguments as cdtDraw.
	    /// </summary>
	    [DllImport("cards.dll", CallingConvention = CallingConvention.Winapi,
	              CharSet = CharSet.Auto, ExactSpelling = true)]
	    public static extern bool cdtDrawExt(IntPtr hdc,
	    	int x, int y, int dx, int dy, int card, int type, uint color);
	
	  	/// <summary>
	  	/// This draws one frame of an animated card back at the given position.
	  	/// </summary>
	  	[DllImport("cards.dll", CallingConvention = CallingConvention.Winapi,
	              CharSet = CharSet.Auto, ExactSpelling = true)]
	    public static extern bool cdtAnimate(IntPtr hdc,
	    	int cardback, int x, int y, int frame);
	    

		/// <summary>
		/// A private constructor stops instances from being created; all members are static entry
		/// points into the native library.
		/// </summary>
		private CardsDLL()
		{
		}

	}
}
