/*
 * Presses each toolbar button through Session.Press, which raises the bar's own ButtonClick, and
 * checks what the program does. The buttons show the chart, clear the boxes, cycle the keypads,
 * switch sound, copy the Morse and toggle the info panel. Two tests change PATH or
 * ALSA_CONFIG_PATH and put the old value back in a finally block, so later tests are not affected.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Dbasic.Tests.Session;

namespace Dbasic.Tests {
	public class ToolbarTests {
		/// <summary>
		/// These are indexes into bar.Buttons with the separators counted.
		/// </summary>
		internal const int Help = 0, Clear = 2, Keyboard = 4, Sound = 6, Copy = 8, Info = 10;

		/// <summary>
		/// These are the three buttons that Help turns off while the chart is shown.
		/// </summary>
		static bool[] ClearKeyboardCopyEnabled (b4p p) {
			return new[] { Clear, Keyboard, Copy }.Select (i => Bar (p).Buttons[i].Enabled).ToArray ();
		}

		[Fact]
		public void HelpShowsTheChartAndToggles () {
			Assert.Empty (Run (LetterKeypad, p => {
				Press (p, Help);
				Control chart = (Control)p.htControls["__main_panmodel"];
				Assert.True (chart.Visible);
				// Opened by Help, the chart is full height (268) with 41 controls, from etq0 "a
				// .-" to etq39 "0  -----". With the Morse keypad it appears only as an 85-high
				// strip.
				Assert.Equal (268, chart.Height);
				Assert.Equal (41, chart.Controls.Count);
				Assert.Equal ("a  .-", Text (p, "__main_etq0"));
				Assert.Equal ("0  -----", Text (p, "__main_etq39"));
				Assert.Equal (new[] { false, false, false }, ClearKeyboardCopyEnabled (p));
				Press (p, Help);
				Assert.False (chart.Visible);
				Assert.True (Visible (p, "__main_panlletr"));
				Assert.Equal (new[] { true, true, true }, ClearKeyboardCopyEnabled (p));
				Press (p, Help);
				// imbttancaju closes the chart as Help does and turns the three buttons back on.
				Click (p, "__main_imbttancaju");
				Assert.False (chart.Visible);
				Assert.Equal (new[] { true, true, true }, ClearKeyboardCopyEnabled (p));
				Press (p, Help);
				Assert.True (chart.Visible);
			}));
		}

		[Fact]
		public void ClearEmptiesBothBoxesAndTheHalfKeyedSymbol () {
			Assert.Empty (Run (MorseKeypad, p => {
				// A dash, a gap and a dot leave the dot half keyed. After Clear, a gap must not
				// turn that dot into a letter.
				Keys (p, "- .");
				Press (p, Clear);
				Boxes (p, "", "");
				Click (p, "__main_btlesp");
				Assert.Equal ("", Text (p, "__main_textcat"));
			}));
		}

		[Fact]
		public void KeyboardCyclesThroughTheThreeKeypads () {
			Assert.Empty (Run (LetterKeypad, p => {
				// Keyboard cycles from letters to the Morse keypad with the 85-high chart strip,
				// then to the Morse keypad alone, then back to letters. These match TipTecl 2, 3
				// and 1.
				Press (p, Keyboard);
				Assert.True (Visible (p, "__main_panmor") && !Visible (p, "__main_panlletr"));
				Assert.True (Visible (p, "__main_panmodel"));
				Assert.Equal (85, ((Control)p.htControls["__main_panmodel"]).Height);
				Press (p, Keyboard);
				Assert.True (Visible (p, "__main_panmor") && !Visible (p, "__main_panlletr"));
				Assert.False (Visible (p, "__main_panmodel"));
				Press (p, Keyboard);
				Assert.True (Visible (p, "__main_panlletr") && !Visible (p, "__main_panmor"));
			}));
		}

		[Fact]
		public void SoundSwitchesItsIconAndPlaysLettersSymbolBySymbol () {
			Assert.Empty (Run (LetterKeypad, p => {
				ToolBarButton icon = Bar (p).Buttons[Sound];
				// The icon shows image 5 with sound off and image 3 once sound is switched on.
				Assert.Equal (5, icon.ImageIndex);
				Press (p, Sound);
				Assert.Equal (3, icon.ImageIndex);
				Control keypad = (Control)p.htControls["__main_panlletr"];
				System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)p.htControls["__main_timer1"];
				// With sound on, a letter locks the keypad and timer1 plays it. The interval reads
				// 300 during playback; when playback ends, the timer stops at 550 and the keypad
				// is enabled again.
				Letter (p, "a");
				Assert.False (keypad.Enabled);
				Wait (400);
				Assert.False (keypad.Enabled);
				Assert.Equal (300, timer.Interval);
				// Polls for up to three seconds rather than making one fixed wait, since the
				// letter's code sets how long playback takes.
				DateTime end = DateTime.Now.AddSeconds (3);
				while (!keypad.Enabled && DateTime.Now < end)
					Wait (20);
				Assert.True (keypad.Enabled);
				Assert.False (timer.Enabled);
				Assert.Equal (550, timer.Interval);
				Press (p, Sound);
				Assert.Equal (5, icon.ImageIndex);
			}));
		}

		[Fact]
		public void DotAndDashPlayTheirSoundsFromTheProgramFolder () {
			string folder = NewFolder ();
			// btlpun and btlrat load Pun.wav and Rat.wav from b4pdir. The first two clicks raise
			// no dialog. After b4pdir points to the new empty folder, each click raises one error
			// naming its sub and the missing path, since Other.Sound loads the file before playing
			// it.
			var dialogs = Run ("TipTecl#3\nSo#True\n", p => {
				Click (p, "__main_btlpun");
				Click (p, "__main_btlrat");
				p.b4pdir = folder;
				Click (p, "__main_btlpun");
				Wait (200);
				Click (p, "__main_btlrat");
				Wait (200);
			});
			Assert.Equal (2, dialogs.Count);
			Assert.Contains ("_main_btlpun_click", dialogs[0]);
			Assert.Contains (Path.Combine (folder, "Pun.wav"), dialogs[0]);
			Assert.Contains ("_main_btlrat_click", dialogs[1]);
			Assert.Contains (Path.Combine (folder, "Rat.wav"), dialogs[1]);
		}

		// Mono's player writes nothing of a WAV shorter than the device's period, so the dot is
		// played into an ALSA file device and what reaches it is counted. The program runs in its
		// own domain: unloading it closes the device, as leaving the program does.
		[Fact]
		public void DotReachesTheSoundDevice () {
			string folder = NewFolder (), output = Path.Combine (folder, "out.raw"), conf = Path.Combine (folder, "asound.conf");
			// The config sends the default device to a file, so the bytes that reach it can be
			// measured after the domain is unloaded.
			File.WriteAllText (conf, "pcm.!default { type file; slave.pcm \"null\"; file \"" + output + "\"; format \"raw\" }\n");
			// The system's own config is listed first and this file after it.
			Environment.SetEnvironmentVariable ("ALSA_CONFIG_PATH", "/usr/share/alsa/alsa.conf:" + conf);
			// The domain reuses the current setup so that the test and program assemblies load in
			// it.
			AppDomain domain = AppDomain.CreateDomain ("b4p", null, AppDomain.CurrentDomain.SetupInformation);
			try {
				domain.DoCallBack (DotWithSound);
			} finally {
				AppDomain.Unload (domain);
				Environment.SetEnvironmentVariable ("ALSA_CONFIG_PATH", null);
			}
			// A non-empty file shows that the dot was actually written out, not only started.
			Assert.True (new FileInfo (output).Length > 0);
		}

		/// <summary>
		/// Runs inside the new domain, where Session's static fields are set up anew.
		/// </summary>
		static void DotWithSound () {
			Assert.Empty (Run ("TipTecl#3\nSo#True\n", p => {
				Click (p, "__main_btlpun");
				Wait (500);
			}));
		}

		[Fact]
		public void CopyPutsTheMorseOnTheClipboard () {
			string copied = null;
			Assert.Empty (Run (LetterKeypad, p => {
				// After btl21, the Morse box holds "...  ", and Copy must put exactly that on the
				// clipboard, trailing spaces included.
				Click (p, "__main_btl21");
				Press (p, Copy);
				// Read on the program's STA thread while the form is still open.
				copied = Clipboard.GetText ();
			}));
			Assert.Equal ("...  ", copied);
		}

		[Fact]
		public void InfoPanelTogglesClosesAndOpensTheLink () {
			string folder = NewFolder ();
			string asked = Path.Combine (folder, "asked");
			// A script with the name the program starts for the link sits in a folder put first on
			// PATH. It writes the arguments it gets into "asked", so the link's target can be read
			// back.
			File.WriteAllText (Path.Combine (folder, "iexplore.exe"), "#!/bin/sh\necho \"$@\" > '" + asked + "'\n");
			System.Diagnostics.Process.Start ("chmod", "+x " + Path.Combine (folder, "iexplore.exe")).WaitForExit ();
			string path = Environment.GetEnvironmentVariable ("PATH");
			Environment.SetEnvironmentVariable ("PATH", folder + Path.PathSeparator + path);
			try {
				Assert.Empty (Run (LetterKeypad, p => {
					Press (p, Info);
					// The info panel's controls are registered under module paninfo, hence the
					// "__paninfo_" prefix.
					Control panel = (Control)p.htControls["__paninfo_paninfo"];
					Assert.True (panel.Visible);
					Assert.Equal ("MorseUtil   Ver 2.0 ", Text (p, "__paninfo_labversio"));
					Assert.True (((Control)p.htControls["__paninfo_labversio"]).Font.Bold);
					Assert.Equal ("info@morsetools.example", Text (p, "__paninfo_labmail"));
					Assert.NotNull (p.htControls["__paninfo_imagpani"]);
					Press (p, Info);
					Assert.False (panel.Visible);
					Press (p, Info);
					Click (p, "__paninfo_btnsortinf");
					Assert.False (panel.Visible);
					Press (p, Info);
					System.Windows.Forms.LinkLabel link = panel.Controls.OfType<System.Windows.Forms.LinkLabel> ().Single ();
					// Invokes OnLinkClicked as following the link would, so the LinkLabel wrapper
					// raises Click to the program.
					typeof (System.Windows.Forms.LinkLabel).GetMethod ("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (link, new object[] { new LinkLabelLinkClickedEventArgs (link.Links[0]) });
				}));
				// Process.Start does not wait for the script, so the test polls up to 100 times,
				// 50 ms apart (5 seconds), for its file.
				for (int i = 0; i < 100 && !File.Exists (asked); i++)
					Thread.Sleep (50);
				Assert.Equal ("http://www.morsetools.example", File.ReadAllText (asked).Trim ());
			} finally {
				Environment.SetEnvironmentVariable ("PATH", path);
			}
		}
	}
}
