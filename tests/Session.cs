using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Dbasic.Tests {
	/// <summary>
	/// Starts the program as its Main does, with a given Morse.ini, and runs a test's steps on
	/// its thread once the window is up; then closes Form1. Error dialogs are answered and their
	/// texts kept.
	/// </summary>
	static class Session {
		public static readonly string Dir = Path.GetDirectoryName (typeof (b4p).Assembly.Location);
		public static readonly string Ini = Path.Combine (Dir, "Morse.ini");

		public static List<string> Run (string ini, Action<b4p> steps, DialogResult answer = DialogResult.Yes) {
			if (ini == null)
				File.Delete (Ini);
			else
				File.WriteAllText (Ini, ini);
			List<string> dialogs = new List<string> ();
			Exception failure = null;
			Thread thread = new Thread (delegate () {
				System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 50 };
				watch.Tick += delegate {
					Form[] forms = new Form[Application.OpenForms.Count];
					((System.Collections.ICollection)Application.OpenForms).CopyTo (forms, 0);
					foreach (Form form in forms)
						if (form.Modal) {
							dialogs.Add ((string)form.GetType ().GetField ("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue (form));
							form.DialogResult = answer;
						}
				};
				watch.Start ();
				EventHandler idle = null;
				idle = delegate {
					b4p program = (b4p)Thread.GetData (Thread.GetNamedDataSlot ("b4p"));
					if (program.shownForm == null || !program.shownForm.Visible)
						return;
					Application.Idle -= idle;
					try {
						steps (program);
					} catch (Exception e) {
						failure = e;
					}
					program.mainForm.Close ();
				};
				Application.Idle += idle;
				new b4p (new string[0]);
				watch.Dispose ();
			});
			thread.SetApartmentState (ApartmentState.STA);
			thread.Start ();
			thread.Join ();
			if (failure != null)
				ExceptionDispatchInfo.Capture (failure).Throw ();
			return dialogs;
		}

		public const string LetterKeypad = "TipTecl#1\nSo#False\n", MorseKeypad = "TipTecl#3\nSo#False\n";

		public static void Click (b4p program, string name) {
			((Button)program.htControls[name]).PerformClick ();
		}

		public static System.Windows.Forms.ToolBar Bar (b4p program) {
			foreach (Control control in ((Control)program.htControls["__main_form1"]).Controls)
				if (control is System.Windows.Forms.ToolBar)
					return (System.Windows.Forms.ToolBar)control;
			return null;
		}

		// Clicks a toolbar button as the bar itself reports a click.
		public static void Press (b4p program, int index) {
			System.Windows.Forms.ToolBar bar = Bar (program);
			typeof (System.Windows.Forms.ToolBar).GetMethod ("OnButtonClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke (bar, new object[] { new ToolBarButtonClickEventArgs (bar.Buttons[index]) });
		}

		// Clicks the letter keypad's key that shows the letter.
		public static void Letter (b4p program, string letter) {
			foreach (Control key in ((Control)program.htControls["__main_panlletr"]).Controls)
				if (key.Text == letter) {
					((Button)key).PerformClick ();
					return;
				}
			Xunit.Assert.Fail ("no key " + letter);
		}

		// Keys dots, dashes and gaps (spaces) on the Morse keypad.
		public static void Keys (b4p program, string morse) {
			foreach (char symbol in morse)
				Click (program, symbol == '.' ? "__main_btlpun" : symbol == '-' ? "__main_btlrat" : "__main_btlesp");
		}

		public static bool Visible (b4p program, string name) {
			return ((Control)program.htControls[name]).Visible;
		}

		public static string Text (b4p program, string name) {
			return ((Control)program.htControls[name]).Text;
		}

		public static void Boxes (b4p program, string text, string morse) {
			Xunit.Assert.Equal (text, Text (program, "__main_textcat"));
			Xunit.Assert.Equal (morse, Text (program, "__main_textmorse"));
		}

		public static string NewFolder () {
			return Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), Guid.NewGuid ().ToString ())).FullName;
		}

		/// <summary>
		/// Lets the program's timers run for a while, as the window's message loop would.
		/// </summary>
		public static void Wait (int milliseconds) {
			DateTime end = DateTime.Now.AddMilliseconds (milliseconds);
			while (DateTime.Now < end) {
				Application.DoEvents ();
				Thread.Sleep (10);
			}
		}
	}
}
