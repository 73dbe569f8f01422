/*
 * Holds the runtime state and helpers shared by every module of the partial class: delegate types
 * for stored subs, scale factors, the htSubs, htControls and htStreams tables, and the module
 * variables. The constructor finds the program folder and stores values in thread data slots. It
 * then runs initialize, _globals and __main_app_start in that order before starting the message
 * loop. Every sub's catch block calls ShowError, and the LCompareEqual family supplies the loose
 * string equality used throughout.
 */
using System.Collections;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic {
	public partial class b4p {
		/// <summary>
		/// Delegate types by number of string parameters. htSubs stores each sub wrapped in the one
		/// that matches its parameter count, and callers cast back, as exehash casts to del1.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);

		/// <summary>
		/// Shared culture for lowercasing control and stream names, so keys match however a name
		/// was written.
		/// </summary>
		public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
		public static double scaleX = 1;
		public static double scaleY = 1;
		/// <summary>
		/// Scale factors applied to some positions and sizes made at run time, such as the chart
		/// height in veumodel and the link label's bounds.
		/// </summary>
		public static double fixX = 1;
		public static double fixY = 1;
		public static bool autoScale = false;
		public Dbasic.EnhancedControls.CEnhancedForm mainForm;
		public Dbasic.EnhancedControls.CEnhancedForm shownForm;
		public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject;
		public System.Collections.CaseInsensitiveComparer caseNotCompare = new System.Collections.CaseInsensitiveComparer();
		public System.Collections.Comparer caseCompare = System.Collections.Comparer.Default;
		public CCompareNumbers numbersCompare = new CCompareNumbers();
		public System.Drawing.Color transColor = System.Drawing.Color.Violet;
		public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Violet);
		public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
		public CHtControls htControls = new CHtControls();
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		public bool quitFlag = false;
		/// <summary>
		/// pulsbtnlletr rebuilds the clicked button's htControls key from this value, after
		/// dropping its first character.
		/// </summary>
		public string sender = "";
		public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();
		System.Random rnd = new System.Random();
		public string dateFormat = "";
		public string timeFormat = "";
		Other Other;
		object[] localVars;
		public string b4pdir = "";
		public static string cPPC = "";
		public System.Threading.Thread tdRunning;
		public System.Exception lastError;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
		string[] var__main_args;
		string[] var__gestfiles_mots;
		Dbasic.EnhancedControls.CEnhancedForm __main_form1;
		Dbasic.EnhancedControls.CEnhancedTimer __main_timer1;
		System.Collections.ArrayList __main_imlist1;
		string[] var__main_lletres;
		Dbasic.EnhancedControls.CEnhancedHashtable __main_hcattomor;
		Dbasic.EnhancedControls.CEnhancedHashtable __main_hmortocat;
		Dbasic.EnhancedControls.CEnhancedPanel __main_panmor;
		Dbasic.EnhancedControls.CEnhancedPanel __main_panlletr;
		Dbasic.EnhancedControls.CEnhancedTextBox __main_textmorse;
		Dbasic.EnhancedControls.CEnhancedTextBox __main_textcat;
		LinkLabel.LinkLabel __paninfo_link1;
		string var__paninfo_paninfofet = "";
		string var__paninfo_infoveu = "";
		string[] var__main_signm;
		FormLib.FormLib __paninfo_formi;
		FormLib.FormLib __main_tipll;
		ToolBar.ToolBar  __main_menbar;
		ToolBar.ToolBarButton  __main_btbaraju;
		ToolBar.ToolBarButton  __main_btbarborr;
		ToolBar.ToolBarButton  __main_btbarinf;
		ToolBar.ToolBarButton  __main_btsp1;
		ToolBar.ToolBarButton  __main_btsp2;
		ToolBar.ToolBarButton  __main_btbarvist;
		ToolBar.ToolBarButton  __main_btsp3;
		ToolBar.ToolBarButton  __main_btbarso;
		ToolBar.ToolBarButton  __main_btsp4;
		Door.Object __main_obj1;
		ToolBar.ToolBarButton  __main_btbarcop;
		ToolBar.ToolBarButton  __main_btsp5;
		/// <summary>
		/// Dots and dashes of the letter still being keyed; empty when no letter is pending.
		/// </summary>
		string var__main_partmor = "";
		string[] var__main_lletralf;
		string var__main_solletr = "";
		string var__main_modelfet = "";
		string var__main_modelveu = "";
		string var__main_soactiu = "";
		/// <summary>
		/// Last key pressed on the dot/dash keypad: "P" dot, "R" dash, "E" one space, "S" word
		/// break.
		/// </summary>
		string var__main_ultimpuls = "";
		string var__main_tiptecl = "";
		System.Hardware __main_hardw;

		static void Main(string[] args) {
			new b4p(args);
		}
		public b4p(string[] args) {
			try {
				CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = System.Threading.Thread.CurrentThread;
				// CodeBase is a file URI, whose directory starts "file:\" on Windows and "file:/" on
				// Mono. The "file:" part is stripped below so Path.Combine builds real file paths
				// for Morse.ini and the sounds.
				b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				// cPPC stays "true" unless the path had a "file:" prefix and the platform is not
				// Windows CE.
				cPPC = "true";
				if (b4pdir.StartsWith("file:")) {
					b4pdir = b4pdir.Remove(0, b4pdir.StartsWith("file:\\") ? 6 : 5);
					if (System.Environment.OSVersion.Platform != PlatformID.WinCE) // desktop test
						cPPC = "false";
				}
				System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
				System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("optimized"), true);
				System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("b4p"), this);
				System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("version"), 6.9);
				var__main_args = args;
				autoScale = true;
		// initialize must come first because it creates the controls. _globals then resets the
		// module variables, leaving lletres and signm empty until ferhasht fills them in
		// app_start.
		initialize();
		_globals();
		__main_app_start();
				// The message loop starts only if shownForm was set during startup.
				if (shownForm != null) {
					Application.Run(shownForm);
				}
			} catch (Exception e) {
				MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc",
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Loose equality: "" and "0" compare equal in either order, so an unset value acts as
		/// zero. LCompareEqual allows this only with "" on the left, and RCompareEqual only with ""
		/// on the right. LCompareEqual("", "0") is true, but LCompareEqual("0", "") is false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) {
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
				return true;
			return lSide == rSide;
		}

		public bool LCompareEqual(string lSide, string rSide) {
			if (lSide == "" && rSide == "0")
				return true;
			return lSide == rSide;
		}

		public bool RCompareEqual(string lSide, string rSide) {
			if (lSide == "0" && rSide == "")
				return true;
			return lSide == rSide;
		}

		/// <summary>
		/// While the Continue? prompt is open, it pauses any enabled timers found in htControls.
		/// Answering No sets quitFlag, closes mainForm and returns true. Answering Yes restarts the
		/// same timers and returns false. Once quitFlag is set, it returns true at once without
		/// asking.
		/// </summary>
		public bool ShowError(System.Exception ex, string subName) {
			Cursor.Current = Cursors.Default;
			if (quitFlag)
				return true;
			System.Collections.ArrayList stoppedTimers = new System.Collections.ArrayList();
			foreach (System.Collections.DictionaryEntry entry in htControls) {
				object control = entry.Value;
				if (control is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)control).Enabled) {
					((System.Windows.Forms.Timer)control).Enabled = false;
					stoppedTimers.Add(control);
				}
			}
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc",
				MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No) {
				quitFlag = true;
				if ((object)mainForm != null)
					mainForm.Close();
				return true;
			}
			foreach (System.Windows.Forms.Timer timer in stoppedTimers)
				timer.Enabled = true;
			return false;
		}

		/// <summary>
		/// Closes every stream and every form except mainForm, stops timers, and disposes
		/// disposable controls, ignoring any errors they raise. It then empties the tables.
		/// </summary>
		public void CloseProgram() {
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htObjectNames != null)
				CEnhancedObject.htObjectNames.Clear();
			foreach (System.Collections.DictionaryEntry entry in htStreams)
				((IStream)entry.Value).Close();
			htStreams.Clear();
			foreach (System.Collections.DictionaryEntry entry in htControls) {
				object control = entry.Value;
				if (control is Dbasic.EnhancedControls.CEnhancedForm && control != (object)mainForm)
					((Dbasic.EnhancedControls.CEnhancedForm)control).Close();
				else if (control is System.Windows.Forms.Timer)
					((System.Windows.Forms.Timer)control).Enabled = false;
				try {
					if (control != null && control is System.IDisposable)
						((System.IDisposable)control).Dispose();
				} catch {
				}
			}
			htControls.Clear();
			System.GC.Collect();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Initial module values. Flags are the lowercase strings "true" and "false", compared with
		/// LCompareEqual. tiptecl starts at "1" until iniopcions reads Morse.ini.
		/// </summary>
		string  _globals() {
			var__gestfiles_mots = new string [] {
			};
			var__paninfo_paninfofet = "false";
			var__paninfo_infoveu = "false";
			var__main_lletres = new string [] {
			};
			var__main_signm = new string [] {
			};
			var__main_lletralf = new string [] {
			};
			var__main_partmor = "";
			var__main_solletr = "";
			var__main_modelfet = "false";
			var__main_modelveu = "false";
			var__main_soactiu = "false";
			var__main_ultimpuls = "";
			var__main_tiptecl = "1";
			return "";}
	}
}
