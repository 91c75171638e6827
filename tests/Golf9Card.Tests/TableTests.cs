/*
 * xUnit tests that drive the game table through clicks, menu picks and button presses, then read
 * its fields and controls by name to check status text, pile counts and dialogs. Each test builds
 * its own table inside a using block, so no state carries from one test to the next. Together they
 * follow a game from the first deal through the turns, the next hand and final scoring, and on to
 * the score, thinking-log and About windows.
 */
using System.Drawing;
using System.Windows.Forms;
using Golf9Card.Cards;
using Xunit;
using static Golf9Card.Tests.Helpers;

namespace Golf9Card.Tests
{
	public class TableTests
	{
		// Centre of a layout cell, as GameTableFrm hit-tests it
		static void ClickCell(GameTableFrm p_frm, int p_nRow, int p_nCol)
		{
			// Worked example: row 2, column 2 gives x = 9 + 160 + 30 = 199 and y = 6 + 200 + 40 =
			// 246 inside the human layout panel.
			ClickAt(p_frm, "panelHumanPlayerLayout", 9 + 80 * p_nCol + 30, 6 + 100 * p_nRow + 40);
		}

		[Fact]
		public void TableStartsAskingForANewGame()
		{
			using (GameTableFrm frm = Table())
			{
				Assert.Equal("Please Select file->new game to start...", frm.CurrGameStatusMsg);
				Assert.Equal("Ann", Get<GroupBox>(frm, "gbxHumanLayout").Text);
				Assert.False(Get<ToolStripMenuItem>(frm, "miFileGameScores").Enabled);
			}
		}

		[Fact]
		public void TableIsHeldAtItsScaledSize()
		{
			using (GameTableFrm frm = Table())
			{
				// Checks both dimensions, so a maximum smaller than the form in either width or
				// height fails, and the message shows both sizes.
				Assert.True(frm.MaximumSize.Width >= frm.Width && frm.MaximumSize.Height >= frm.Height,
					frm.MaximumSize + " cuts off " + frm.Size);
			}
		}

		[Fact]
		public void NewGameDealsAndRepaintsTheCardPanels()
		{
			using (GameTableFrm frm = Table())
			{
				NewGame(frm, 9);
				Board bd = Get<Board>(frm, "m_bdBoard");
				// the table's Refresh, which follows every step, repaints the cards at once
				Application.DoEvents();
				int nPaints = 0;
				Get<Panel>(frm, "panelHumanPlayerLayout").Paint += (s, e) => nPaints++;
				frm.Refresh();

				Assert.Equal("143", Get<TextBox>(frm, "CardsInStockCt").Text);
				Assert.Equal(1, bd.NbrCardsInDiscardPile);
				Assert.Equal(0, bd.HumanUpturnedCardCount);
				Assert.Equal(3, bd.CompPlayerUpturnedCardCount);
				Assert.Equal("1 of 9", Get<ToolStripStatusLabel>(frm, "sbHands").Text);
				Assert.True(Get<ToolStripMenuItem>(frm, "miFileGameScores").Enabled);
				Assert.True(nPaints > 0, "the human's cards were not repainted");

				// a face is drawn as that face also when suit-collated: 27 is the Ace of Hearts
				Card cd = Get<Card>(frm, "m_cdCardLibrary");
				using (Bitmap bm = new Bitmap(Card.DEFAULT_WIDTH, Card.DEFAULT_HEIGHT))
				using (Graphics gr = Graphics.FromImage(bm))
				{
					try
					{
						// The library is switched to mode 1 only for this one draw; the finally
						// block puts it back to 0 even if drawing throws, because the table still
						// uses it.
						cd.Mode = 1;
						cd.Begin(gr);
						cd.DrawCard(new Point(0, 0), 27);
						cd.End();
					}
					finally
					{
						cd.Mode = 0;
					}
					bool bRedInk = false;
					// Only the top third of the bitmap is scanned, and a pixel with R above 150
					// and G below 80 counts as red ink.
					for (int x = 0; x < bm.Width; x++)
						for (int y = 0; y < bm.Height / 3; y++)
							bRedInk |= bm.GetPixel(x, y).R > 150 && bm.GetPixel(x, y).G < 80;
					Assert.Equal(Color.White.ToArgb(), bm.GetPixel(35, 80).ToArgb());
					Assert.True(bRedInk, "not the Ace of Hearts");
				}
			}
		}

		[Fact]
		public void HumanTurnLetsTheComputerMove()
		{
			using (GameTableFrm frm = Table())
			{
				NewGame(frm, 9);
				Board bd = Get<Board>(frm, "m_bdBoard");
				int nCards = CardsInPlay(bd);

				ClickCell(frm, 0, 0);
				ClickCell(frm, 0, 1);
				ClickCell(frm, 0, 2);
				Assert.Equal(3, bd.HumanUpturnedCardCount);
				Assert.Equal("Game underway. Draw from Stock or from Discard pile.", frm.CurrGameStatusMsg);

				// This click draws from the stock, which the stock count then confirms by dropping
				// from 143 to 142.
				ClickAt(frm, "panelPilesArea", 30, 60);
				Assert.StartsWith("Playing ", frm.CurrGameStatusMsg);
				Assert.Equal(142, bd.NbrCardsInStockPile);

				// placed on a face-down card: choose which of the two to throw away
				ClickCell(frm, 2, 2);
				Assert.True(Get<GroupBox>(frm, "gbxDiscardArea").Visible);
				// Clicking the card in play throws it away, which hides the discard choice and
				// passes the turn.
				ClickAt(frm, "panelCardInPlay", 10, 10);

				Assert.False(Get<GroupBox>(frm, "gbxDiscardArea").Visible);
				Assert.Equal(4, bd.HumanUpturnedCardCount);
				Assert.StartsWith("Computer ", frm.CurrGameStatusMsg);
				Assert.Equal("DrawCard", Get<ToolStripStatusLabel>(frm, "sbMode").Text);
				// The draw and discard only move cards between piles and hands, so the total
				// number of cards in play stays the same.
				Assert.Equal(nCards, CardsInPlay(bd));
			}
		}

		[Fact]
		public void ShowCardsAndDealHandPlayTheNextHand()
		{
			using (GameTableFrm frm = Table())
			{
				NewGame(frm, 2);
				Board bd = Get<Board>(frm, "m_bdBoard");
				Press(frm, "btnShowCards");

				Assert.Equal(bd.HumanPoints.ToString(), Get<ToolStripStatusLabel>(frm, "sbHumanTotal").Text);
				Assert.Equal(bd.ComputerPoints.ToString(), Get<ToolStripStatusLabel>(frm, "sbCompTotal").Text);
				Assert.True(Get<Button>(frm, "btnDealHand").Enabled);

				Press(frm, "btnDealHand");
				Assert.Equal("2 of 2", Get<ToolStripStatusLabel>(frm, "sbHands").Text);
				Assert.Equal(0, bd.HumanUpturnedCardCount);
				Assert.Equal(3, bd.CompPlayerUpturnedCardCount);

				// the hand ends with cards face down: Show Cards stands ready until a new game
				ClickCell(frm, 0, 0);
				ClickCell(frm, 0, 1);
				ClickCell(frm, 0, 2);
				// The limit of 300 rounds keeps the test from hanging if the hand never reaches
				// the Ended mode.
				for (int i = 0; i < 300 && Get<ToolStripStatusLabel>(frm, "sbMode").Text != "Ended"; i++)
				{
					ClickAt(frm, "panelPilesArea", 30, 60);
					ClickAt(frm, "panelCardInPlay", 10, 10);
				}
				Assert.True(Get<Button>(frm, "btnShowCards").Visible);
				// The helper answers Yes to the message box raised during NewGame, so the new game
				// goes ahead.
				AnswerMessageBox(() => NewGame(frm, 9), DialogResult.Yes);
				Assert.Equal("1 of 9", Get<ToolStripStatusLabel>(frm, "sbHands").Text);
				Assert.False(Get<Button>(frm, "btnShowCards").Visible);
				Assert.False(Get<Button>(frm, "btnDealHand").Visible);
			}
		}

		[Fact]
		public void LastHandNamesTheWinnerAndGoesIntoBestScores()
		{
			using (GameTableFrm frm = Table())
			{
				GameScoreList gslHistory = Get<GameScoreList>(frm, "m_gslGameHistory");
				int nGames = gslHistory.Count;
				NewGame(frm, 1);
				Press(frm, "btnShowCards");

				// Either player may win or tie, and scores may be negative, so the pattern accepts
				// both name orders and a leading minus.
				Assert.Matches(@"^(Computer|Ann) (beats (Computer|Ann) -?\d+ to -?\d+|ties (Computer|Ann) at -?\d+ all!)$", frm.CurrGameStatusMsg);
				Assert.Equal("noStart", Get<ToolStripStatusLabel>(frm, "sbMode").Text);
				// Finishing the last hand adds exactly one game to the history, and the Best
				// Scores list shows one row per stored game.
				Assert.Equal(nGames + 1, gslHistory.Count);
				Answer<BestScoreFrm>(() => Menu(frm, "miFileBestScores"), dlg =>
				{
					Assert.Equal(nGames + 1, Get<ListView>(dlg, "lvBestScores").Items.Count);
					// Setting DialogResult closes the modal dialog, so the menu call can return.
					dlg.DialogResult = DialogResult.OK;
				});
			}
		}

		[Fact]
		public void GameScoresShowsTheRunningGame()
		{
			using (GameTableFrm frm = Table())
			{
				NewGame(frm, 2);
				Press(frm, "btnShowCards");
				Board bd = Get<Board>(frm, "m_bdBoard");
				Menu(frm, "miFileGameScores");
				using (ScoreCardFrm dlg = Opened<ScoreCardFrm>())
				{
					ListViewItem lviAnn = Get<ListView>(dlg, "lvFront9").Items[0];
					Assert.Equal("Ann", lviAnn.Text);
					// Column 1 of the player's row must match the running total that the game
					// score holds for player 1.
					Assert.Equal(Get<GameScore>(frm, "m_gsGameScore").TotalScore(GameScore.PlayerId.PLAYER_1).ToString(), lviAnn.SubItems[1].Text);
					Assert.Equal("-", lviAnn.SubItems[3].Text);
				}
			}
		}

		[Fact]
		public void ShowThinkingTogglesTheLogAndItsFrameUnchecksIt()
		{
			using (GameTableFrm frm = Table())
			{
				ToolStripMenuItem mi = Get<ToolStripMenuItem>(frm, "miHelpShowThinking");
				ShowThinkingFrm dlg = Get<ShowThinkingFrm>(frm, "m_dlgThinkingLog");
				Menu(frm, "miHelpShowThinking");
				Assert.True(mi.Checked);
				Assert.True(dlg.Visible);

				frm.Log = "first";
				frm.Log = "second";
				// Each Log assignment appends one line, and carriage returns are removed so the
				// check does not depend on the line-ending style.
				Assert.Equal("first\nsecond\n", Get<TextBox>(dlg, "tbxLog").Text.Replace("\r", ""));

				dlg.Close();
				Assert.False(dlg.Visible);
				// Closing only hides the thinking window, so the same instance kept in the field
				// can be shown again, and the menu check follows its visibility.
				Assert.False(dlg.IsDisposed);
				Assert.False(mi.Checked);
			}
		}

		[Fact]
		public void AboutShowsNameAndVersion()
		{
			using (GameTableFrm frm = Table())
			{
				Menu(frm, "miHelpAbout");
				AboutFrm dlg = Opened<AboutFrm>();
				Assert.Equal("Version 1.1.0.0", Get<Label>(dlg, "lblVersion").Text);
				Press(dlg, "btnOK");
				// The OK button closes the About dialog and also disposes it, unlike the thinking
				// window.
				Assert.True(dlg.IsDisposed);
			}
		}
	}
}
