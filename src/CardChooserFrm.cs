using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Golf9Card.Cards;

namespace Golf9Card {
	/// <summary>
	///     Gives the user a choice of card-backs.
	/// </summary>
	public class CardChooserFrm : Form {
		/// <summary>
		///     Required designer variable.
		/// </summary>
		// ReSharper disable InconsistentNaming
		private IContainer components;
		// ReSharper restore InconsistentNaming

		/// <summary>
		///     Gets/Sets whether user cancels or picks new back.
		/// </summary>
		private bool m_bIsCanceled;

		/// <summary>
		///     Gets/Sets new card back user picks.
		/// </summary>
		private CardBack m_cbNewBack;

		/// <summary>
		///     Current Card Handle.
		/// </summary>
		private readonly Card m_cdCardHandle;
		/// <summary>
		///     Handle for Device-Context.
		/// </summary>
		private readonly IntPtr m_hdc;

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				// ReSharper disable NotResolvedInText
				// ReSharper disable RedundantNameQualifier
				components.Dispose();
				// ReSharper restore RedundantNameQualifier
				// ReSharper restore NotResolvedInText
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///     Required method for Designer support - do not modify.
		/// </summary>
		private void InitializeComponent() {
			// ReSharper disable UseObjectOrCollectionInitializer
			ComponentResourceManager resources = new ComponentResourceManager(typeof (CardChooserFrm));
			SuspendLayout();
			// 
			// CardChooserFrm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(330, 409);
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = ((Icon) (resources.GetObject("$this.Icon")));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CardChooserFrm";
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Deck Chooser: Click to Select Card-back";
			TopMost = true;
			MouseDown += CardChooserFrm_MouseDown;
			ResumeLayout(false);
			// ReSharper restore UseObjectOrCollectionInitializer
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="CardChooserFrm" /> class.
		/// </summary>
		public CardChooserFrm() {
			m_hdc = default(IntPtr);
			InitializeComponent();
			// Starts as canceled, so dismissing the dialog without clicking a card reports no
			// choice.
			m_bIsCanceled = true;
			m_cdCardHandle = new Card();
		}

		/// <summary>
		///     Gets/Sets new card back user picks.
		/// </summary>
		public CardBack NewBack {
			get { return m_cbNewBack; }
			set { m_cbNewBack = value; }
		}

		/// <summary>
		///     Gets/Sets whether user cancels or picks new back.
		/// </summary>
		public bool IsCanceled {
			get { return m_bIsCanceled; }
			set { m_bIsCanceled = value; }
		}

		/// <summary>
		///     Draws this Form.
		/// </summary>
		/// <param name="p_pntEvArgs"> Paint eVENT Arguments. </param>
		protected override void OnPaint(PaintEventArgs p_pntEvArgs) {
			Draw(p_pntEvArgs);
		}

		/// <summary>
		///     Determines the Card-Back that was Chosen, Based on which Back the user clicked.
		/// </summary>
		/// <param name="p_objSender"> Sender Object. </param>
		/// <param name="p_evArgs"> Event Arguments. </param>
		private void CardChooserFrm_MouseDown(object p_objSender, MouseEventArgs p_evArgs) {
			// These origins must stay in step with the positions used in Draw, or clicks will pick
			// a different back than the one shown.
			int[] nYarr = {10, 110, 210, 310};
			int[] nXarr = {10, 90, 170, 250};
			int nY = -1;
			int i;
			for (i = 0; i < 4; i++) {
				// A row covers 97 pixels from its origin inclusive, e.g. 10 to 106, so clicks in
				// the gaps between rows match no row.
				if ((p_evArgs.Y >= nYarr[i]) && (p_evArgs.Y <= (nYarr[i] + 97 - 1))) {
					nY = i;
					break;
				}
			}
			int nX = -1;
			for (int j = 0; j < 4; j++) {
				// A column covers 79 pixels from its origin inclusive, e.g. 90 to 168; gaps
				// between columns match nothing.
				if ((p_evArgs.X >= nXarr[j]) && (p_evArgs.X <= (nXarr[j] + 79 - 1))) {
					nX = j;
					break;
				}
			}
			// A click outside every card leaves the dialog open and IsCanceled unchanged.
			if ((nY != -1) && (nX != -1)) {
				IsCanceled = false;
				// Slots number 53 upward in row-major order, e.g. row 2, column 1 gives 53 + 8 + 1
				// = 62; the switch below then remaps three of those slot numbers before the cast.
				int nSel = (int) CardBack.Crosshatch + nY*4 + nX;
				switch (nSel) {
					case (int) CardBack.Crosshatch:
						nSel = (int) CardBack.BicRed;
						break;
					case (int) CardBack.Weave1:
						nSel = (int) CardBack.BicBlue;
						break;
					case (int) CardBack.Unused:
						nSel = (int) CardBack.Weave1;
						break;
				}
				NewBack = (CardBack) nSel;
				// Setting DialogResult ends the modal ShowDialog (Hide alone leaves the owner
				// disabled under Mono). Hiding rather than closing keeps the form undisposed, so
				// the caller can still read NewBack and IsCanceled.
				DialogResult = DialogResult.OK;
				Hide();
			}
		}

		/// <summary>
		///     Draws Given Card, Using Given Graphics-Handle.
		/// </summary>
		/// <param name="p_hdc"> Handle to Device-Context. </param>
		/// <param name="p_nX"> X-coordinate of Upper-Left corner. </param>
		/// <param name="p_nY"> Y-coordinate of Upper-Left corner. </param>
		/// <param name="p_cbCardBack"> The Card-back to be Drawn. </param>
		private void DrawCard(IntPtr p_hdc, int p_nX, int p_nY, CardBack p_cbCardBack) {
			var pt = new Point(p_nX, p_nY);
			m_cdCardHandle.DrawCardBack(pt, p_cbCardBack);
		}

		/// <summary>
		///     Draws all the Card-Backs.
		/// </summary>
		/// <param name="p_pntEvArgs"> Paint Event Arguments. </param>
		private void Draw(PaintEventArgs p_pntEvArgs) {
			Graphics g = p_pntEvArgs.Graphics;
			// Begin must come before any DrawCard call in this paint pass.
			m_cdCardHandle.Begin(g);
			try {
				DrawCard(m_hdc, 10, 10, CardBack.BicRed);
				DrawCard(m_hdc, 90, 10, CardBack.BicBlue);
				DrawCard(m_hdc, 170, 10, CardBack.Weave2);
				DrawCard(m_hdc, 250, 10, CardBack.Robot);

				DrawCard(m_hdc, 10, 110, CardBack.Flowers);
				DrawCard(m_hdc, 90, 110, CardBack.Vine1);
				DrawCard(m_hdc, 170, 110, CardBack.Vine2);
				DrawCard(m_hdc, 250, 110, CardBack.Fish1);

				DrawCard(m_hdc, 10, 210, CardBack.Fish2);
				DrawCard(m_hdc, 90, 210, CardBack.Shells);
				DrawCard(m_hdc, 170, 210, CardBack.Castle);
				DrawCard(m_hdc, 250, 210, CardBack.Island);

				DrawCard(m_hdc, 10, 310, CardBack.CardHand);
				DrawCard(m_hdc, 90, 310, CardBack.Weave1);
				DrawCard(m_hdc, 170, 310, CardBack.X);
				DrawCard(m_hdc, 250, 310, CardBack.O);
			}
			catch (System.Exception exc) {
				System.Console.WriteLine(exc.StackTrace);
			} finally {
				// End runs in finally so it pairs with Begin even when drawing a card throws.
				m_cdCardHandle.End();
			}
		}
	}
}
