/*
 * Tests of the score records: hand totals and the choice of winner in GameScore, saving and
 * loading the history as XML, importing an older SOAP-serialized history when the table is built,
 * and the two forms that show scores. Game() builds a game between two fixed players and takes
 * hand scores in pairs, player one first.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Xunit;
using static Golf9Card.Tests.Helpers;

namespace Golf9Card.Tests
{
	public class ScoreTests
	{
		static GameScore Game(int p_nHands, params int[] p_nScores)
		{
			GameScore gs = new GameScore("Ann", "Computer", p_nHands);
			// Each pair fills the next hand: i=0 gives hand 1, i=2 gives hand 2.
			for (int i = 0; i < p_nScores.Length; i += 2)
				gs.AddHandScore(i / 2 + 1, p_nScores[i], p_nScores[i + 1]);
			return gs;
		}

		[Fact]
		public void TotalsNameTheLowerTotalAsWinnerAndPlayerTwoOnATie()
		{
			// Player one totals 12+3=15 and player two 20-2=18, so the lower 15 wins.
			GameScore gs = Game(2, 12, 20, 3, -2);
			Assert.Equal(15, gs.TotalScore(GameScore.PlayerId.PLAYER_1));
			Assert.Equal(18, gs.TotalScore(GameScore.PlayerId.PLAYER_2));
			Assert.Equal("Ann", gs.WinningPlayerName);
			Assert.Equal(15, gs.WinningScore);
			Assert.Equal(18, gs.LosingScore);

			GameScore gsTie = Game(1, 7, 7);
			// On a 7 to 7 tie, player two is named the winner.
			Assert.Equal("Computer", gsTie.WinningPlayerName);
			Assert.Equal(7, gsTie.WinningScore);
			// A one-hand game rejects a score for hand 2.
			Assert.Throws<IndexOutOfRangeException>(() => gsTie.AddHandScore(2, 1, 1));
		}

		[Fact]
		public void HistoryIsSavedAndLoadedAgain()
		{
			// A unique temporary directory keeps this test away from the program's own history
			// file.
			string strDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(strDir);
			GameScoreList gsl = new GameScoreList();
			gsl.ReportGameFinish(Game(2, 12, 20, 3, -2));
			// a game ended after one of its three hands
			GameScore gsEnded = Game(3, 5, 6);
			// Ended after one of three hands, the game keeps only that hand's scores, so its
			// losing total is 6.
			gsEnded.ForceGameEnd();
			gsl.ReportGameFinish(gsEnded);

			GameScoreListXmlSerializer.XmlSaveGameHistory(gsl, strDir);
			Assert.True(GameScoreListXmlSerializer.XmlGameHistoryExists(strDir));
			GameScoreListXmlSerializer.XmlLoadGameHistory(out GameScoreList gslRead, strDir);

			Assert.Equal(2, gslRead.Count);
			Assert.Equal(6, gslRead[1].LosingScore);
			Assert.Equal("Ann vs. Computer", gslRead[0].Players);
			Assert.Equal(3, gslRead[0].HandScore(1, GameScore.PlayerId.PLAYER_1));
			Assert.Equal(18, gslRead[0].LosingScore);
			// The start time must survive the round trip unchanged.
			Assert.Equal(gsl[0].GameStartTime, gslRead[0].GameStartTime);
			Directory.Delete(strDir, true);
		}

		[Fact]
		public void OldSoapScoresAreImportedAtStart()
		{
			Settings();
			// The old file lies under roaming application data and the new one under local
			// application data; the new one is deleted so that any history the table loads must
			// come from the old file.
			string strOld = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxneNix", "9CardGolf", "Scores.xml");
			string strNewDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IxneNix", "9CardGolf");
			Directory.CreateDirectory(Path.GetDirectoryName(strOld));
			if (GameScoreListXmlSerializer.XmlGameHistoryExists(strNewDir))
				File.Delete(GameScoreListXmlSerializer.XmlGameHistoryFSpec(strNewDir));
			GameScoreList gsl = new GameScoreList();
			gsl.ReportGameFinish(Game(1, 4, 9));
			using (FileStream fs = File.Create(strOld))
				new SoapFormatter().Serialize(fs, gsl);

			// Building the table alone runs the import; it is never shown.
			using (GameTableFrm frm = Start())
			{
				GameScoreList gslRead = Get<GameScoreList>(frm, "m_gslGameHistory");
				Assert.Equal(1, gslRead.Count);
				Assert.Equal(gsl[0].GameStartTime, gslRead[0].GameStartTime);
				Assert.Equal(4, gslRead[0].WinningScore);
				// The imported history must then be written in the XML format.
				Assert.True(GameScoreListXmlSerializer.XmlGameHistoryExists(strNewDir));
			}
			File.Delete(strOld);
		}

		[Fact]
		public void ScoreCardShowsFrontNineBackNineAndTotals()
		{
			// Hand n scores n for player one and 2n for player two, over ten hands.
			GameScore gs = Game(10, 1, 2, 2, 4, 3, 6, 4, 8, 5, 10, 6, 12, 7, 14, 8, 16, 9, 18, 10, 20);
			using (ScoreCardFrm frm = new ScoreCardFrm(gs))
			{
				ListViewItem lviFront = Get<ListView>(frm, "lvFront9").Items[0];
				ListViewItem lviBack = Get<ListView>(frm, "lvBack9").Items[1];
				// Front-nine cells are the name, holes 1 to 9, then the front total 1+2+...+9 =
				// 45.
				Assert.Equal("9", lviFront.SubItems[9].Text);
				Assert.Equal("45", lviFront.SubItems[10].Text);
				Assert.Equal("Computer", lviBack.Text);
				Assert.Equal("20", lviBack.SubItems[1].Text);
				// Hole 11 shows "-" because a ten-hand game never plays it; the back total is 20
				// and the game total 2×55 = 110.
				Assert.Equal("-", lviBack.SubItems[2].Text);
				Assert.Equal("20", lviBack.SubItems[10].Text);
				Assert.Equal("110", lviBack.SubItems[11].Text);
			}
		}

		[Fact]
		public void BestScoresListsTheLowestWinningTotalFirstAndAsksForReset()
		{
			GameScoreList gsl = new GameScoreList();
			// Added with the higher winning total first (25, won by player two), so the sort must
			// move the game won with 8 to the top.
			gsl.ReportGameFinish(Game(1, 30, 25));
			gsl.ReportGameFinish(Game(1, 8, 12));
			using (BestScoreFrm frm = new BestScoreFrm(gsl))
			{
				ListView lv = Get<ListView>(frm, "lvBestScores");
				Assert.Equal("8", lv.Items[0].SubItems[4].Text);
				Assert.Equal("Computer", lv.Items[1].SubItems[3].Text);
				Assert.False(frm.IsResetRequested);
				Press(frm, "btnReset");
				Assert.True(frm.IsResetRequested);
				// A reset closes the dialog with OK, the same as the OK button.
				Assert.Equal(DialogResult.OK, frm.DialogResult);
			}
		}
	}
}
