/*
 * xUnit tests of the preferences path: they answer the preferences, player-name, select-player and
 * card-chooser dialogs through the shared helpers and reach private controls by reflection.
 * Results are checked on the table's controls and on a fresh Options read from the saved settings.
 * Most tests call Settings() first, so each starts from the same saved values.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Golf9Card.Cards;
using Xunit;
using static Golf9Card.Tests.Helpers;

namespace Golf9Card.Tests
{
	public class PreferencesTests
	{
		[Fact]
		public void PreferencesOkHandsTheValuesToTheTable()
		{
			using (GameTableFrm frm = Table())
			{
				// The dialog is modal, so this answer runs from the helper's timer while the menu
				// call is still open; the nested Answer handles the name dialog that the add
				// button opens.
				Answer<PreferencesFrm>(() => Menu(frm, "miEditPreferences"), dlg =>
				{
					Answer<PlayerNameFrm>(() => Press(dlg, "btnAddPlayer"), pnf =>
					{
						Get<TextBox>(pnf, "tbxName").Text = "Bob";
						pnf.DialogResult = DialogResult.OK;
					});
					ListBox lst = Get<ListBox>(dlg, "lstUserNames");
					// The added name must be selected before the set-as-current button makes it
					// the table's player.
					lst.SelectedItem = "Bob";
					Press(dlg, "btnSetAsCurrPlayer");
					dlg.SkillExpert = true;
					dlg.BgColor = Color.Teal;
					dlg.CardBack = CardBack.Castle;
					dlg.UseJokers = false;
					Press(dlg, "btnOK");
				});

				// Once the dialog closes, the table is expected to be enabled again.
				Assert.True(frm.Enabled);
				Assert.Equal("Bob", Get<GroupBox>(frm, "gbxHumanLayout").Text);
				Assert.Equal(Color.Teal, Get<Panel>(frm, "panelHumanPlayerLayout").BackColor);
				// Reload discards the cached settings so the new Options sees what OK saved.
				Properties.Settings.Default.Reload();
				Options opt = Opt();
				Assert.Equal(Options.SkillLevel.SKILL_EXPERT, opt.Skill);
				Assert.Equal(CardBack.Castle, opt.CardBack);
				Assert.False(opt.UseJokers);
				Assert.Contains("Bob", opt.ListOfKnownPlayers.ToArray());
			}
		}

		[Fact]
		public void PreferencesCancelChangesNothing()
		{
			using (GameTableFrm frm = Table())
			{
				Answer<PreferencesFrm>(() => Menu(frm, "miEditPreferences"), dlg =>
				{
					dlg.BgColor = Color.Teal;
					dlg.PlayerName = "Zed";
					Press(dlg, "btnCancel");
				});

				Assert.True(frm.Enabled);
				Assert.Equal("Ann", Get<GroupBox>(frm, "gbxHumanLayout").Text);
				// Opt() reads the saved settings, so the baseline color here shows that Cancel
				// saved nothing.
				Assert.Equal(Color.Green, Opt().BoardColor);
			}
			// shown again after an OK, the dialog reports the Cancel
			using (PreferencesFrm dlg = new PreferencesFrm())
			{
				// The same dialog instance is shown twice, so WasCancelled must reflect the latest
				// close and not the earlier OK.
				Answer<PreferencesFrm>(() => dlg.ShowDialog(), d => Press(d, "btnOK"));
				Answer<PreferencesFrm>(() => dlg.ShowDialog(), d => Press(d, "btnCancel"));
				Assert.True(dlg.WasCancelled);
			}
		}

		[Fact]
		public void DeckCountGoesThroughPreferencesToTheDeal()
		{
			using (GameTableFrm frm = Table())
			{
				// Changed in the settings object without saving, so the dialog must read its deck
				// count from there when it opens.
				Properties.Settings.Default.NumberDecks = 2;
				int nBacks = 0;
				Answer<PreferencesFrm>(() => Menu(frm, "miEditPreferences"), dlg =>
				{
					Assert.Equal(2, dlg.NumberCardDecks);
					nBacks = dlg.CardBacks.Count;
					dlg.NumberCardDecks = 5;
					Press(dlg, "btnOK");
				});
				NewGame(frm, 9);

				// The dialog offers one card back per deck counted when it opened: two.
				Assert.Equal(2, nBacks);
				Assert.Equal(5, Opt().NbrDecks);
				// Five decks of 54 cards with jokers, less the 19 dealt (nine to each layout and
				// one to the discard pile), leave 251 in the stock.
				Assert.Equal(5 * 54 - 19, Get<Board>(frm, "m_bdBoard").NbrCardsInStockPile);
			}
		}

		[Fact]
		public void FirstStartSavesTheDefaults()
		{
			// Nothing saved yet: the test host's user.config removed
			Settings();
			// Only this test host's saved user settings are removed, picked out by its name in the
			// path under local application data.
			string strDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			foreach (string strFile in Directory.GetFiles(strDataDir, "user.config", SearchOption.AllDirectories))
				if (strFile.Contains("Golf9Card.Tests"))
					File.Delete(strFile);
			Properties.Settings.Default.Reload();

			Options opt = Opt();
			Assert.Equal("Human Player", opt.UserName);
			Assert.Equal(Color.Green, opt.BoardColor);
			// The defaults must not put an empty name into the known-player list.
			Assert.DoesNotContain("", opt.ListOfKnownPlayers.ToArray());
		}

		[Fact]
		public void OptionsStartFromTheSavedSkill()
		{
			Settings();
			// Skill is stored as separate flags; beginner off and intermediate on must read back
			// as intermediate.
			Properties.Settings.Default.IsBeginner = false;
			Properties.Settings.Default.IsIntermediate = true;
			Properties.Settings.Default.Save();
			Options opt = Opt();
			Assert.Equal(Options.SkillLevel.SKILL_INTERMEDIATE, opt.Skill);

			// Resetting writes the default skill back, which is beginner.
			opt.ResetToDefaultsAndSave();
			Assert.Equal(Options.SkillLevel.SKILL_BEGINNER, opt.Skill);
		}

		[Fact]
		public void PlayerListIsSavedWhenChanged()
		{
			Options opt = Settings();
			opt.ListOfKnownPlayers = new ArrayList { "Ann", "Bob" };
			opt.Save();
			Properties.Settings.Default.Reload();
			Assert.Equal(new object[] { "Ann", "Bob" }, Opt().ListOfKnownPlayers.ToArray());

			// nothing stored: no names
			Properties.Settings.Default.ListOfKnownPlayers = null;
			// Clearing the stored list after opt was built still empties opt's list, so the test
			// expects Options to read the setting each time and to give an empty list, not null.
			Assert.Empty(opt.ListOfKnownPlayers);
		}

		[Fact]
		public void SkillButtonsStayExclusive()
		{
			using (PreferencesFrm frm = new PreferencesFrm())
			{
				// Setting one skill level must clear the one set before.
				frm.SkillExpert = true;
				Assert.False(frm.SkillBeginner);
				frm.SkillIntermediate = true;
				Assert.False(frm.SkillExpert);
				Assert.True(frm.SkillIntermediate);
			}
		}

		[Fact]
		public void PromptAtStartListsNamesSortedAndTakesTheChosenOne()
		{
			Options opt = Settings();
			opt.PromptForPlayerAtStart = true;
			// Stored unsorted so that the dialog's sorted order can be checked.
			opt.ListOfKnownPlayers = new ArrayList { "Zoe", "Bob", "Ann" };
			opt.Save();
			using (GameTableFrm frm = Start())
			{
				Answer<SelectPlayerFrm>(() => frm.Show(), dlg =>
				{
					ListBox lbx = Get<ListBox>(dlg, "lbxPlayerNames");
					Assert.Equal(new object[] { "Ann", "Bob", "Zoe" }, new ArrayList(lbx.Items).ToArray());
					// The first name is preselected when the dialog opens.
					Assert.Equal(0, lbx.SelectedIndex);
					lbx.SelectedIndex = 1;
					// A double-click takes the selected entry, index 1 after sorting.
					Raise(lbx, "DoubleClick", System.EventArgs.Empty);
				});

				Assert.Equal("Bob", Get<GroupBox>(frm, "gbxHumanLayout").Text);
				Assert.True(frm.Enabled);
			}
		}

		[Fact]
		public void CardChooserMapsTheClickToItsBack()
		{
			using (CardChooserFrm frm = new CardChooserFrm())
			{
				DialogResult dr = DialogResult.None;
				Answer<CardChooserFrm>(() => dr = frm.ShowDialog(), dlg =>
					Raise(dlg, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0)));
				Assert.Equal(DialogResult.OK, dr);
				Assert.False(frm.IsCanceled);
				Assert.Equal(CardBack.BicRed, frm.NewBack);

				// The mapping also works on the closed form: (100,320) gives Weave1.
				Raise(frm, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 320, 0));
				Assert.Equal(CardBack.Weave1, frm.NewBack);
			}
		}
	}
}
