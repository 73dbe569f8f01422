using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Dbasic.Tests.Session;

namespace Dbasic.Tests {
	public class KeypadTests {
		const string LetterKeypad = "TipTecl#1\nSo#False\n";
		const string MorseKeypad = "TipTecl#3\nSo#False\n";

		// The letter keys BtL0..BtL37 follow the order of lletres.
		static void Letter (b4p p, string letter) {
			foreach (Control key in ((Control)p.htControls["__main_panlletr"]).Controls)
				if (key.Text == letter) {
					((Button)key).PerformClick ();
					return;
				}
			Assert.Fail ("no key " + letter);
		}

		static void Keys (b4p p, string morse) {
			foreach (char symbol in morse)
				Click (p, symbol == '.' ? "__main_btlpun" : symbol == '-' ? "__main_btlrat" : "__main_btlesp");
		}

		[Fact]
		public void LetterKeysWriteTextAndMorse () {
			string text = null, morse = null;
			Assert.Empty (Run (LetterKeypad, p => {
				Letter (p, "s");
				Letter (p, "o");
				Letter (p, "s");
				Assert.Equal ("sos", Text (p, "__main_textcat"));
				Assert.Equal ("...  ---  ...  ", Text (p, "__main_textmorse"));
				Click (p, "__main_btls");
				Letter (p, ".");
				Letter (p, "?");
				Letter (p, "ç");
				Letter (p, "ñ");
				text = Text (p, "__main_textcat");
				morse = Text (p, "__main_textmorse");
			}));
			Assert.Equal ("sos .?çñ", text);
			Assert.Equal ("...  ---  ...  /  .-.-.-  ..--..  -.-..  --.--  ", morse);
		}

		[Fact]
		public void MorseKeysWriteLettersWordsAndUnknownCodes () {
			Assert.Empty (Run (MorseKeypad, p => {
				Assert.True (((Control)p.htControls["__main_panmor"]).Visible);
				Keys (p, "... ");
				Assert.Equal ("s", Text (p, "__main_textcat"));
				Assert.Equal ("...  ", Text (p, "__main_textmorse"));
				Keys (p, " ");
				Assert.Equal ("s ", Text (p, "__main_textcat"));
				Assert.Equal ("...  /  ", Text (p, "__main_textmorse"));
				Keys (p, "-");
				Click (p, "__main_btlsep");
				Assert.Equal ("s t ", Text (p, "__main_textcat"));
				Assert.Equal ("...  /  -  /  ", Text (p, "__main_textmorse"));
				Keys (p, "...... ");
				Assert.Equal ("s t #", Text (p, "__main_textcat"));
			}));
		}

		[Fact]
		public void MorseKeypadWithChartStrip () {
			Assert.Empty (Run ("TipTecl#2\nSo#False\n", p => {
				Control chart = (Control)p.htControls["__main_panmodel"];
				Assert.True (chart.Visible);
				Assert.Equal (85, chart.Height);
				Assert.True (((Control)p.htControls["__main_panmor"]).Visible);
				Assert.False (((Control)p.htControls["__main_panlletr"]).Visible);
			}));
		}

		[Fact]
		public void DeleteKeysTakeBackSymbolsAndLetters () {
			Assert.Empty (Run (MorseKeypad, p => {
				Keys (p, "-");
				Click (p, "__main_btnborrllet2");
				Assert.Equal ("", Text (p, "__main_textmorse"));
				Keys (p, "..-");
				Click (p, "__main_btborrpunt");
				Keys (p, " ");
				Assert.Equal ("i", Text (p, "__main_textcat"));
				Assert.Equal ("..  ", Text (p, "__main_textmorse"));
				Keys (p, "-");
				Click (p, "__main_btnborrllet2");
				Assert.Equal ("i", Text (p, "__main_textcat"));
				Assert.Equal ("..  ", Text (p, "__main_textmorse"));
				Keys (p, "...... ");
				Click (p, "__main_btnborrllet2");
				Assert.Equal ("i", Text (p, "__main_textcat"));
				Assert.Equal ("..  ", Text (p, "__main_textmorse"));
				Click (p, "__main_btnborrllet2");
				Click (p, "__main_btnborrllet2");
				Assert.Equal ("", Text (p, "__main_textcat"));
				Assert.Equal ("", Text (p, "__main_textmorse"));
			}));
		}

		[Fact]
		public void LetterKeypadDeleteTakesBackLetterWithItsMorse () {
			Assert.Empty (Run (LetterKeypad, p => {
				Letter (p, "s");
				Letter (p, "o");
				Click (p, "__main_btnborrllet");
				Assert.Equal ("s", Text (p, "__main_textcat"));
				Assert.Equal ("...  ", Text (p, "__main_textmorse"));
			}));
		}

		[Fact]
		public void TypingIntoTheBoxesIsRefused () {
			Assert.Empty (Run (LetterKeypad, p => {
				foreach (string box in new[] { "__main_textcat", "__main_textmorse" }) {
					KeyPressEventArgs key = new KeyPressEventArgs ('x');
					typeof (Control).GetMethod ("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (p.htControls[box], new object[] { key });
					Assert.True (key.Handled, box);
				}
			}));
		}
	}
}
