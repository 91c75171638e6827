using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms and the settings file are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Golf9Card.Tests
{
	static class Helpers
	{
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		// Options whose finalizer does not save: the program keeps one Options for its lifetime,
		// and a finalizer saving on its own thread races the test's saves on the settings file.
		public static Options Opt()
		{
			Options opt = new Options();
			GC.SuppressFinalize(opt);
			return opt;
		}

		// The settings every test starts from; Options runs the first-start upgrade itself.
		public static Options Settings()
		{
			Options opt = Opt();
			opt.UserName = "Ann";
			opt.BoardColor = System.Drawing.Color.Green;
			opt.CompPlayerDelayInMillSec = 0;
			opt.NbrDecks = 3;
			opt.UseJokers = true;
			opt.Skill = Options.SkillLevel.SKILL_BEGINNER;
			opt.PromptForPlayerAtStart = false;
			opt.ListOfKnownPlayers = new ArrayList { "Ann" };
			opt.Save();
			return Opt();
		}

		public static GameTableFrm Start()
		{
			GameTableFrm frm = new GameTableFrm();
			GC.SuppressFinalize(Get<Options>(frm, "m_oOptions"));
			return frm;
		}

		// The table as the program starts it, shown
		public static GameTableFrm Table()
		{
			Settings();
			GameTableFrm frm = Start();
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		public static T Get<T>(object p_obj, string p_strName)
		{
			for (Type t = p_obj.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(p_strName, ANY);
				if (fi != null)
					return (T)fi.GetValue(p_obj);
				PropertyInfo pi = t.GetProperty(p_strName, ANY);
				if (pi != null)
					return (T)pi.GetValue(p_obj);
			}
			throw new MissingMemberException(p_obj.GetType().Name, p_strName);
		}

		// Raises a control's event the way a user's action does
		public static void Raise(Control p_ctl, string p_strEvent, EventArgs p_evArgs)
		{
			MethodInfo mi = p_ctl.GetType().GetMethod("On" + p_strEvent, ANY, null, new[] { p_evArgs.GetType() }, null);
			mi.Invoke(p_ctl, new object[] { p_evArgs });
		}

		public static void Press(object p_frm, string p_strButton)
		{
			Raise(Get<Control>(p_frm, p_strButton), "Click", EventArgs.Empty);
		}

		public static void ClickAt(object p_frm, string p_strPanel, int p_nX, int p_nY)
		{
			Raise(Get<Control>(p_frm, p_strPanel), "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, p_nX, p_nY, 0));
		}

		public static void Menu(GameTableFrm p_frm, string p_strItem)
		{
			Get<ToolStripMenuItem>(p_frm, p_strItem).PerformClick();
		}

		// File > New Game, answered with the number of hands
		public static void NewGame(GameTableFrm p_frm, int p_nHands)
		{
			Answer<NumberHandsFrm>(() => Menu(p_frm, "miFileNewGame"), dlg =>
			{
				dlg.NumberOfHandsToPlay = p_nHands;
				dlg.DialogResult = DialogResult.OK;
			});
		}

		// Cards in the stock, the discard pile and both layouts, and any held in hand
		public static int CardsInPlay(Board p_bd, int p_nInHand = 0)
		{
			int nCards = p_bd.NbrCardsInStockPile + p_bd.NbrCardsInDiscardPile + p_nInHand;
			for (int r = 0; r < 3; r++)
				for (int c = 0; c < 3; c++)
				{
					if (p_bd.GetHumanPlayerCard(r, c) != Layout.CARD_NOT_PRESENT) nCards++;
					if (p_bd.GetCompPlayerCard(r, c) != Layout.CARD_NOT_PRESENT) nCards++;
				}
			return nCards;
		}

		public static T Opened<T>() where T : Form
		{
			foreach (Form frm in Application.OpenForms)
				if (frm is T)
					return (T)frm;
			return null;
		}

		// Runs the action, and answers the dialog of type T (named p_strType, if given) that it opens
		public static void Answer<T>(Action p_action, Action<T> p_answer, string p_strType = null) where T : Form
		{
			bool bAnswered = false;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form frm in Application.OpenForms)
				{
					if (frm is T && frm.Visible && !bAnswered && (p_strType == null || frm.GetType().Name == p_strType))
					{
						bAnswered = true;
						timer.Stop();
						p_answer((T)frm);
						return;
					}
				}
			};
			timer.Start();
			p_action();
			timer.Stop();
			Assert.True(bAnswered, (p_strType ?? typeof(T).Name) + " was not shown");
		}

		// Runs the action, and answers the message box that it shows (a form of its own in Mono)
		public static void AnswerMessageBox(Action p_action, DialogResult p_drAnswer)
		{
			Answer<Form>(p_action, frm => frm.DialogResult = p_drAnswer, "MessageBoxForm");
		}
	}
}
