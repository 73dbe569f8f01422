/*
 * Drives the program's keypads through Session.Run and checks the two boxes after each step:
 * __main_textcat holds the letters, and __main_textmorse holds each letter's code followed by two
 * spaces, with "/  " for a gap between words. Each test starts from a Morse.ini that picks the
 * keypad and turns sound off. Run's empty list of dialogs shows that no error was raised.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Dbasic.Tests.Session;

namespace Dbasic.Tests {
	public class KeypadTests {
		[Fact]
		public void LetterKeysWriteTextAndMorse () {
			Assert.Empty (Run (LetterKeypad, p => {
				Letter (p, "s");
				Letter (p, "o");
				Letter (p, "s");
				Boxes (p, "sos", "...  ---  ...  ");
				Click (p, "__main_btls");
				Letter (p, ".");
				Letter (p, "?");
				Letter (p, "ç");
				Letter (p, "ñ");
				// Clicking btls adds a space to the text and "/  " to the Morse. Each letter keyed
				// after it, punctuation and accented letters included, gets its own code.
				Boxes (p, "sos .?çñ", "...  ---  ...  /  .-.-.-  ..--..  -.-..  --.--  ");
			}));
		}

		[Fact]
		public void MorseKeysWriteLettersWordsAndUnknownCodes () {
			Assert.Empty (Run (MorseKeypad, p => {
				Assert.True (Visible (p, "__main_panmor"));
				Keys (p, "... ");
				Boxes (p, "s", "...  ");
				Keys (p, " ");
				Boxes (p, "s ", "...  /  ");
				Keys (p, "-");
				// btlsep ends the half-keyed dash as both a letter and a word: it adds "t " to the
				// text and "-  /  " to the Morse.
				Click (p, "__main_btlsep");
				Boxes (p, "s t ", "...  /  -  /  ");
				// Six dots match no letter, so the text gets "#" in place of one.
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
				Assert.True (Visible (p, "__main_panmor"));
				Assert.False (Visible (p, "__main_panlletr"));
			}));
		}

		[Fact]
		public void DeleteKeysTakeBackSymbolsAndLetters () {
			Assert.Empty (Run (MorseKeypad, p => {
				Keys (p, "-");
				// With a dash only half keyed, btnborrllet2 leaves textmorse empty.
				Click (p, "__main_btnborrllet2");
				Assert.Equal ("", Text (p, "__main_textmorse"));
				Keys (p, "..-");
				// btborrpunt takes back only the last symbol, so "..-" becomes "..", which the gap
				// then writes as "i".
				Click (p, "__main_btborrpunt");
				Keys (p, " ");
				Boxes (p, "i", "..  ");
				Keys (p, "-");
				Click (p, "__main_btnborrllet2");
				Boxes (p, "i", "..  ");
				Keys (p, "...... ");
				// One btnborrllet2 takes back whatever the unknown code wrote, leaving "i" and "..
				// ".
				Click (p, "__main_btnborrllet2");
				Boxes (p, "i", "..  ");
				Click (p, "__main_btnborrllet2");
				// The first click removes "i" with its code. The second finds both boxes empty and
				// changes nothing, without raising an error.
				Click (p, "__main_btnborrllet2");
				Boxes (p, "", "");
			}));
		}

		[Fact]
		public void LetterKeypadDeleteTakesBackLetterWithItsMorse () {
			Assert.Empty (Run (LetterKeypad, p => {
				Letter (p, "s");
				Letter (p, "o");
				// btnborrllet removes the last letter together with its code.
				Click (p, "__main_btnborrllet");
				Boxes (p, "s", "...  ");
			}));
		}

		[Fact]
		public void TypingIntoTheBoxesIsRefused () {
			Assert.Empty (Run (LetterKeypad, p => {
				foreach (string box in new[] { "__main_textcat", "__main_textmorse" }) {
					// Calls OnKeyPress as a keystroke reaching the box would, and expects the
					// program's keypress sub to set Handled so that the character never enters the
					// box.
					KeyPressEventArgs key = new KeyPressEventArgs ('x');
					typeof (Control).GetMethod ("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (p.htControls[box], new object[] { key });
					Assert.True (key.Handled, box);
				}
			}));
		}
	}
}
