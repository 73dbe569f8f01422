/*
 * Checks that Morse.ini's keypad setting (TipTecl) and sound setting (So) are read at start and
 * written back, one "key#value" line each, when Form1 closes.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Dbasic.Tests.Session;

namespace Dbasic.Tests {
	public class SettingsTests {
		[Fact]
		public void ClosingSavesKeyboardAndSoundForTheNextStart () {
			b4p first = null;
			Assert.Empty (Run (LetterKeypad, p => {
				first = p;
				Press (p, ToolbarTests.Keyboard);
				Press (p, ToolbarTests.Sound);
			}));
			Assert.Equal (new[] { "TipTecl#2", "So#True" }, File.ReadAllLines (Ini));
			// Closing the main form ends the program: quitFlag is set and the control table is
			// emptied.
			Assert.True (first.quitFlag);
			Assert.Empty (first.htControls);
			Assert.Empty (Run (File.ReadAllText (Ini), p => {
				Assert.True (Visible (p, "__main_panmor"));
				Assert.Equal (85, ((Control)p.htControls["__main_panmodel"]).Height);
				Assert.Equal (3, Bar (p).Buttons[ToolbarTests.Sound].ImageIndex);
			}));
		}

		[Fact]
		public void WithoutMorseIniTheStartAsksAndClosingWritesANewOne () {
			bool shown = false;
			var dialogs = Run (null, p => shown = Visible (p, "__main_panmor"));
			Assert.True (shown);
			// The missing file is reported once, by a dialog naming _gestfiles_llegirhash. The
			// program still starts on the Morse keypad and writes TipTecl with no value.
			Assert.Contains ("_gestfiles_llegirhash", Assert.Single (dialogs));
			Assert.Equal (new[] { "TipTecl#", "So#False" }, File.ReadAllLines (Ini));
		}

		[Fact]
		public void ALineWithoutSeparatorIsReportedOnceAndClosingStillSaves () {
			// The empty middle line is reported once, and So is saved as False, so the "So#True"
			// after that line is not applied.
			var dialogs = Run ("TipTecl#3\n\nSo#True\n", p => { });
			Assert.Contains ("_gestfiles_llegirhash", Assert.Single (dialogs));
			Assert.Equal (new[] { "TipTecl#3", "So#False" }, File.ReadAllLines (Ini));
		}
	}
}
