/*
 * Runs a Morse trainer on one form. app_start builds the two code tables, the letter keypad, the
 * dot/dash keypad and the toolbar, then loads saved options. Letter keys append a character to
 * textcat and its code to textmorse through hcattomor. The dot, dash and space keys grow partmor,
 * which tradllet turns back into a character through hmortocat when a letter ends. In textmorse,
 * letters are kept apart by two spaces and words by "/  ", and the delete routines count backwards
 * over that layout. String flags shared between handlers (partmor, ultimpuls, soactiu, tiptecl,
 * modelfet) carry state, and timer1 plays a letter's code as sounds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Dbasic {
	public partial class b4p {

		/// <summary>
		/// Hooks an event of a control created at run time to a sub by name. A control that
		/// implements IEnhancedControl registers the event itself. Any other object stored in
		/// htControls is handed to the CEnhancedObject helper, together with its name, so the
		/// helper can register it.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName) {
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
				return;
			}
			CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}

			/// <summary>
			/// Startup sequence, called once from the constructor after initialize and _globals.
			/// The order matters. ferhasht fills lletres, and ferpanlletr sizes its loop from it.
			/// ferbarramenu creates btbarso, whose image iniopcions sets. tipll must exist before
			/// iniopcions, because canviateclat can lead to fermodel, which styles its labels
			/// through tipll.
			/// </summary>
			private string __main_app_start () {
				try {
					// 'Entra al programa
					__main_form1.show();
					// Form1.show
					this.__main_ferhasht ();
					// _main_ferhasht ()
					this.__main_ferpanlletr ();
					// _main_ferpanlletr ()
					this.__main_fermorse ();
					// _main_fermorse ()
					this.__main_ferbarramenu ();
					// _main_ferbarramenu ()
					if (htControls["__main_tipll"] != null) {
						// If a library object was registered by an earlier call, its reverse name
						// mapping is dropped before the object is replaced. The same guard, create
						// and register pattern recurs for every library object built in these
						// subs.
						CEnhancedObject.htObjectNames.Remove (htControls["__main_tipll"]);
					}
					// FormLib bound to Form1. Only SetFontStyle is used from it: here on
					// TextMorse, and later on each chart label in fermodel.
					__main_tipll = new FormLib.FormLib ((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef ("main", ("Form1")), this);
					htControls["__main_tipll"] = __main_tipll;
					// htObjectNames maps the object back to its name, the reverse of the
					// htControls entry stored just above.
					CEnhancedObject.htObjectNames[__main_tipll] = "__main_tipll";
					__main_tipll.SetFontStyle ((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef ("main", ("TextMorse")), true, false, false, false);
					// Turns the platform's soft input panel off at start. The two text boxes
					// refuse typed keys anyway, through their keypress handlers.
					inputPanel.Enabled = false;
					if (htControls["__main_hardw"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_hardw"]);
					}
					// Hardware helper. In the shown code it is used only by the toolbar's copy
					// button, to put textmorse on the clipboard.
					__main_hardw = new System.Hardware ();
					htControls["__main_hardw"] = __main_hardw;
					CEnhancedObject.htObjectNames[__main_hardw] = "__main_hardw";
					// Runs last because it reads Morse.ini and then sets btbarso's image and picks
					// the visible keypad, and all of these need the controls built above.
					this.__main_iniopcions ();
					// _main_iniopcions ()
					return "" ;
			}
			catch (Exception __smain_app_startex) {	if (ShowError (__smain_app_startex, "_main_app_start")) return "";   }
			return "";}

			/// <summary>
			/// Loads options from Morse.ini in the program folder into the GestFiles table, then
			/// applies them. TipTecl picks the keypad through canviateclat; any value other than
			/// "1" or "2", an empty one included, gives the third layout. Only the exact string
			/// "True" under So turns sound on; any other value leaves it off.
			/// </summary>
			private string __main_iniopcions () {
				try {
					// newh must run first, because llegirhash, gethash and sethash all work on the
					// Hash1 table it registers.
					__gestfiles_newh ();
					// GestFiles._newh
					__gestfiles_llegirhash ("Morse.ini");
					// GestFiles._llegirhash "Morse.ini"
					var__main_tiptecl = __gestfiles_gethash ("TipTecl");
					// tiptecl = GestFiles._gethash("TipTecl")
					this.__main_canviateclat ();
					// _main_canviateclat ()
					if (__gestfiles_gethash ("So") == "True") {
						// The sound state is kept as the lowercase string "true" or "false". In
						// the toolbar's image list, image 3 is the BtSo icon and image 5 is the
						// BtNoSo icon.
						var__main_soactiu = ("true").ToLower (cul);
						// soactiu="true"
						__main_btbarso.ImageIndex = 3;
						// btbarso.imageIndex=3
					}
					else {
						var__main_soactiu = ("false").ToLower (cul);
						// soactiu="false"
						__main_btbarso.ImageIndex = 5;
						// btbarso.imageIndex=5
					}
					return "" ;
			}
			catch (Exception __smain_iniopcionsex) {	if (ShowError (__smain_iniopcionsex, "_main_iniopcions")) return "";   }
			return "";}

			/// <summary>
			/// Saves TipTecl and the sound flag back into the shared table, then rewrites
			/// Morse.ini; it is called from form1_close. escriuhash writes out the whole table, so
			/// any other keys loaded at start are written back unchanged.
			/// </summary>
			private string __main_escropcions () {
				try {
					// 'Escriu el fitxer d'opcions
					__gestfiles_sethash ("TipTecl", var__main_tiptecl);
					// GestFiles._sethash "TipTecl", tiptecl
					if (LCompareEqual (var__main_soactiu, ("true").ToLower (cul))) {
						// Written with a capital letter because iniopcions compares the stored
						// value with "True" exactly; a lowercase "true" would read back as sound
						// off.
						__gestfiles_sethash ("So", "True");
						// GestFiles._sethash "So", "True"
					}
					else {
						__gestfiles_sethash ("So", "False");
						// GestFiles._sethash "So", "False"
					}
					// Rewrites the whole file from the table, one "key#value" line per entry.
					__gestfiles_escriuhash ("Morse.ini");
					// GestFiles._escriuhash "Morse.ini"
					return "";
			}
			catch (Exception __smain_escropcionsex) {	if (ShowError (__smain_escropcionsex, "_main_escropcions")) return "";   }
			return "";}

			/// <summary>
			/// Fills the two Morse tables from the parallel arrays lletres and signm, where index i
			/// pairs a character with its code. Index 10 gives "q" and "--.-", so hcattomor maps
			/// "q" to "--.-" and hmortocat maps "--.-" to "q". The word-separator pair "/" and " "
			/// is added first. This must run before ferpanlletr and fermodel, which read lletres
			/// and hcattomor.
			/// </summary>
			private string __main_ferhasht () {
				string var__main_i = "";
				string var__main_t1 = "";
				string var__main_t1c = "";
				string var__main_t2 = "";
				string var__main_t2c = "";
				try {
					// ''creo els arrays per poder travessar després els hashtables.
					// ''variable lletres
					var__main_lletres = new string [] {
						"1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "q", "w", "e", "r", "t", "y", "u", "i", "o", "p", "a", "s", "d", "f", "g", "h", "j", "k", "l", "ñ", "z", "x", "c", "v", "b", "n", "m", "ç", ".", "?"
					};
					// dim lletres(39) as string
					// ''variable signm
					var__main_signm = new string [] {
						".----", "..---", "...--", "....-", ".....", "-....", "--...", "---..", "----.", "-----", "--.-", ".--", ".", ".-.", "-", "-.--", "..-", "..", "---", ".--.", ".-", "...", "-..", "..-.", "--.", "....", ".---", "-.-", ".-..", "--.--", "--..", "-..-", "-.-.", "...-", "-...", "-.", "--", "-.-..", ".-.-.-", "..--.."
					};
					// dim signm (39) as string
					// ''aquests dos primers son especials ja que únics
					__main_hmortocat.Add ("/", " ");
					// hmortocat.add("/"," ")
					__main_hcattomor.Add (" ", "/");
					// hcattomor.add(" ","/")
					var__main_i = "0";
					// Both arrays hold 40 entries, so the loop covers indexes 0 to 39. lletres and
					// signm must keep the same length and order, or every pair after a change
					// shifts.
					double __smain_ferhashex_forlmt = var__main_signm.Length - 1;
					// Counted loop with i kept as a string. i is parsed with Dbasic.Other.CUL at
					// each use and written back as text at the end of each pass; the test at the
					// top breaks out once i passes the limit.
					while (true) {
						// for i=0 to ubound(signm)
						//          hmortocat.add(signm(i),lletres(i))
						//          hcattomor.add(lletres(i),signm(i))
						//          next
						if (!(Dbasic.Other.CompareNumbers (var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL), __smain_ferhashex_forlmt) <= 0))
							break;
						// The same index i selects both entries, so t1 and t1c form one pair.
						var__main_t1 = var__main_signm[(int)((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)))];
						var__main_t1c = var__main_lletres[(int)((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)))];
						__main_hmortocat.Add (var__main_t1 == null ? "" : var__main_t1, var__main_t1c == null ? "" : var__main_t1c);
						var__main_t2c = var__main_lletres[(int)((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)))];
						var__main_t2 = var__main_signm[(int)((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)))];
						__main_hcattomor.Add (var__main_t2c == null ? "" : var__main_t2c, var__main_t2 == null ? "" : var__main_t2);
						// Increment step: i is parsed, 1 is added and the result is stored back as
						// text, which is what the loop test parses next.
						var__main_i = ((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)) + 1).ToString (Dbasic.Other.CUL);
					}
					return "" ;
			}
			catch (Exception __smain_ferhashex) {	if (ShowError (__smain_ferhashex, "_main_ferhasht")) return "";   }
			return "";}

			/// <summary>
			/// Builds the letter keypad inside PanLletr. It creates 38 buttons for lletres[0..37],
			/// a wide space button, buttons for "." and "?" in a right-hand column, and a delete
			/// button above them. The letter, "." and "?" buttons send their clicks to
			/// PulsBtnLletr, which reads the button's text. The space button goes to SepParaul and
			/// the image button to BorrLlet.
			/// </summary>
			private string __main_ferpanlletr () {
				string var__main_x = "";
				string var__main_y = "";
				string var__main_width = "";
				string var__main_height = "";
				string var__main_c = "";
				string var__main_frm = "";
				Dbasic.EnhancedControls.CEnhancedButton var__main_objboto;
				string var__main_ctlABC = "";
				Dbasic.EnhancedControls.CEnhancedButton var__main_objboto2;
				string var__main_ctlABC2 = "";
				Dbasic.EnhancedControls.CEnhancedButton var__main_objboto3;
				string var__main_ctlABC3 = "";
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_objimagi;
				string var__main_ctlABC4 = "";
				try {
					// 'Genera el panel de les lletres
					var__main_x = "0";
					// x=0:y=0:width = 22 : hgight = 22
					var__main_y = "0";
					// Each key is 22 by 22 but keys are placed 21 apart (width - 1), so
					// neighbouring keys share a one-pixel border.
					var__main_width = "22";
					var__main_height = "22";
					var__main_c = "0";
					// Length - 3 stops the loop at index 37. That leaves "." and "?", at indexes
					// 38 and 39, for the separate column built after the loop.
					double __smain_ferpanlletrex_forlmt = var__main_lletres.Length - 3;
					while (true) {
						// for i=0 to ubound(lletres)-3
						if (!(Dbasic.Other.CompareNumbers ((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)), __smain_ferpanlletrex_forlmt) <= 0))
							break;
						// Parent panel name. The panel is looked up in htControls under "_" plus
						// this lowercased name.
						var__main_frm = Dbasic.Other.FixRuntimeControlName ("PanLletr", ("main")).ToLower (cul);
						var__main_objboto = new Dbasic.EnhancedControls.CEnhancedButton (this);
						// Buttons are named BtL0 to BtL37 after the index c. The click handler
						// does not need the index, because it works from the button's text.
						var__main_objboto.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtL" + var__main_c, ("main")).ToLower (cul);
						((System.Windows.Forms.Control)var__main_objboto).Left = (int)((var__main_x == "" ? 0 : double.Parse (var__main_x, Dbasic.Other.CUL)));
						((System.Windows.Forms.Control)var__main_objboto).Top = (int)((var__main_y == "" ? 0 : double.Parse (var__main_y, Dbasic.Other.CUL)));
						((System.Windows.Forms.Control)var__main_objboto).Width = (int)((var__main_width == "" ? 0 : double.Parse (var__main_width, Dbasic.Other.CUL)));
						((System.Windows.Forms.Control)var__main_objboto).Height = (int)((var__main_height == "" ? 0 : double.Parse (var__main_height, Dbasic.Other.CUL)));
						((System.Windows.Forms.Control)var__main_objboto).Text = (var__main_lletres[(int)((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)))] == null ? "" : (var__main_lletres[(int)((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)))]));
						((System.Windows.Forms.Control)var__main_objboto).BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
						((System.Windows.Forms.Control)var__main_objboto).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
						((System.Windows.Forms.Control)htControls["_" + var__main_frm]).Controls.Add ((System.Windows.Forms.Control)var__main_objboto);
						// Any entry already stored under this name is removed before the new
						// button is added under it.
						htControls.Remove (var__main_objboto.name);
						htControls.Add (var__main_objboto.name, var__main_objboto);
						var__main_objboto.AddEvents ();
						// Clicks on every letter key go to the single sub PulsBtnLletr.
						AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("BtL" + var__main_c, ("main")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("PulsBtnLletr", ("main")));
						((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtL" + var__main_c, ("main")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
						// RGB(255,255,255)
						var__main_x = ((var__main_x == "" ? 0 : double.Parse (var__main_x, Dbasic.Other.CUL)) + (var__main_width == "" ? 0 : double.Parse (var__main_width, Dbasic.Other.CUL)) - 1).ToString (Dbasic.Other.CUL);
						// A new row starts once x passes 206. x runs 0, 21, ... 189 and reaches
						// 210 after the tenth key, so each row holds ten keys and rows sit at y 0,
						// 21, 42 and 63. The fourth row holds the eight keys z to ç and leaves x
						// at 168.
						if (Dbasic.Other.CompareNumbers ((var__main_x == "" ? 0 : double.Parse (var__main_x, Dbasic.Other.CUL)), 206) > 0) {
							var__main_x = ("0").ToLower (cul);
							var__main_y = ((var__main_y == "" ? 0 : double.Parse (var__main_y, Dbasic.Other.CUL)) + (var__main_height == "" ? 0 : double.Parse (var__main_height, Dbasic.Other.CUL)) - 1).ToString (Dbasic.Other.CUL);
						}
						// c is also the lletres index for the next key's text.
						var__main_c = ((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)) + 1).ToString (Dbasic.Other.CUL);
					}
					// The space key takes the next free slot of the last row, x 168 and y 63 after
					// the loop, and is three keys wide (66).
					var__main_ctlABC = Dbasic.Other.FixRuntimeControlName ("PanLletr", ("main")).ToLower (cul);
					var__main_objboto2 = new Dbasic.EnhancedControls.CEnhancedButton (this);
					// Named BtLS; its click is wired below to SepParaul, which writes a word
					// break.
					var__main_objboto2.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtLS", ("main")).ToLower (cul);
					((System.Windows.Forms.Control)var__main_objboto2).Left = (int)((var__main_x == "" ? 0 : double.Parse (var__main_x, Dbasic.Other.CUL)));
					((System.Windows.Forms.Control)var__main_objboto2).Top = (int)((var__main_y == "" ? 0 : double.Parse (var__main_y, Dbasic.Other.CUL)));
					((System.Windows.Forms.Control)var__main_objboto2).Width = (int)(66);
					((System.Windows.Forms.Control)var__main_objboto2).Height = (int)((var__main_height == "" ? 0 : double.Parse (var__main_height, Dbasic.Other.CUL)));
					((System.Windows.Forms.Control)var__main_objboto2).Text = ("").ToLower (cul);
					((System.Windows.Forms.Control)var__main_objboto2).BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					((System.Windows.Forms.Control)var__main_objboto2).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC]).Controls.Add ((System.Windows.Forms.Control)var__main_objboto2);
					htControls.Remove (var__main_objboto2.name);
					htControls.Add (var__main_objboto2.name, var__main_objboto2);
					var__main_objboto2.AddEvents ();
					((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLS", ("main")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
					// RGB(255,255,255)
					AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("BtLS", ("main")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("SepParaul", ("main")));
					// c is 38 when the loop ends, so the "." key is named Btl39 and the "?" key
					// Btl40. Both sit at x 210 in the right-hand column, at y 21 and 42, and are
					// one pixel wider than the letter keys.
					var__main_ctlABC2 = Dbasic.Other.FixRuntimeControlName ("PanLletr", ("main")).ToLower (cul);
					var__main_objboto3 = new Dbasic.EnhancedControls.CEnhancedButton (this);
					var__main_objboto3.name = "_" + Dbasic.Other.FixRuntimeControlName ("Btl" + ((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)) + 1).ToString (Dbasic.Other.CUL), ("main")).ToLower (cul);
					((System.Windows.Forms.Control)var__main_objboto3).Left = 210;
					((System.Windows.Forms.Control)var__main_objboto3).Top = 21;
					((System.Windows.Forms.Control)var__main_objboto3).Width = (int)((var__main_width == "" ? 0 : double.Parse (var__main_width, Dbasic.Other.CUL)) + 1);
					((System.Windows.Forms.Control)var__main_objboto3).Height = (int)((var__main_height == "" ? 0 : double.Parse (var__main_height, Dbasic.Other.CUL)));
					((System.Windows.Forms.Control)var__main_objboto3).Text = ".";
					((System.Windows.Forms.Control)var__main_objboto3).BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					((System.Windows.Forms.Control)var__main_objboto3).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC2]).Controls.Add ((System.Windows.Forms.Control)var__main_objboto3);
					htControls.Remove (var__main_objboto3.name);
					htControls.Add (var__main_objboto3.name, var__main_objboto3);
					var__main_objboto3.AddEvents ();
					((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Btl" + ((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)) + 1).ToString (Dbasic.Other.CUL), ("main")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
					// RGB(255,255,255)
					AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("BtL" + ((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)) + 1).ToString (Dbasic.Other.CUL), ("main")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("PulsBtnLletr", ("main")));
					// The "?" key, placed one row below the "." key. It reaches PulsBtnLletr the
					// same way and is looked up in hcattomor by its text.
					var__main_ctlABC3 = Dbasic.Other.FixRuntimeControlName ("PanLletr", ("main")).ToLower (cul);
					var__main_objboto3 = new Dbasic.EnhancedControls.CEnhancedButton (this);
					var__main_objboto3.name = "_" + Dbasic.Other.FixRuntimeControlName ("Btl" + ((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)) + 2).ToString (Dbasic.Other.CUL), ("main")).ToLower (cul);
					((System.Windows.Forms.Control)var__main_objboto3).Left = 210;
					((System.Windows.Forms.Control)var__main_objboto3).Top = 42;
					((System.Windows.Forms.Control)var__main_objboto3).Width = (int)((var__main_width == "" ? 0 : double.Parse (var__main_width, Dbasic.Other.CUL)) + 1);
					((System.Windows.Forms.Control)var__main_objboto3).Height = (int)((var__main_height == "" ? 0 : double.Parse (var__main_height, Dbasic.Other.CUL)));
					((System.Windows.Forms.Control)var__main_objboto3).Text = "?";
					((System.Windows.Forms.Control)var__main_objboto3).BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					((System.Windows.Forms.Control)var__main_objboto3).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC3]).Controls.Add ((System.Windows.Forms.Control)var__main_objboto3);
					htControls.Remove (var__main_objboto3.name);
					htControls.Add (var__main_objboto3.name, var__main_objboto3);
					var__main_objboto3.AddEvents ();
					((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Btl" + ((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)) + 2).ToString (Dbasic.Other.CUL), ("main")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
					// RGB(255,255,255)
					AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("BtL" + ((var__main_c == "" ? 0 : double.Parse (var__main_c, Dbasic.Other.CUL)) + 2).ToString (Dbasic.Other.CUL), ("main")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("PulsBtnLletr", ("main")));
					// Delete key at the top of the right-hand column (x 210, y 0), drawn
					// transparent with imlist1 entry 11, IcBorrLlet2.
					var__main_ctlABC4 = Dbasic.Other.FixRuntimeControlName ("PanLletr", ("main")).ToLower (cul);
					var__main_objimagi = new Dbasic.EnhancedControls.CEnhancedImageButton (this);
					var__main_objimagi.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet", ("main")).ToLower (cul);
					var__main_objimagi.Left = 210;
					var__main_objimagi.Top = 0;
					var__main_objimagi.Width = 22;
					var__main_objimagi.Height = 20;
					var__main_objimagi.Text = ("").ToLower (cul);
					var__main_objimagi.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					var__main_objimagi.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC4]).Controls.Add ((System.Windows.Forms.Control)var__main_objimagi);
					htControls.Remove (var__main_objimagi.name);
					htControls.Add (var__main_objimagi.name, var__main_objimagi);
					var__main_objimagi.AddEvents ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet", ("main")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[11]);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet", ("main")).ToLower (cul)]).Transparent = true;
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet", ("main")).ToLower (cul)]).Refresh ();
					// Deletes through BorrLlet, the same sub that BtnBorrLlet2 on the dot/dash
					// keypad uses.
					AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet", ("main")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("BorrLlet", ("main")));
					// set BtnBorrLlet.image =imlist1(11) :BtnBorrLlet.transparent=true
					return "";
			}
			catch (Exception __smain_ferpanlletrex) {	if (ShowError (__smain_ferpanlletrex, "_main_ferpanlletr")) return "";   }
			return "";}

			/// <summary>
			/// Builds the dot/dash keypad inside PanMor. Dot, dash and space keys run across the
			/// top, a dot-delete key sits at the right, and the separator and letter-delete keys
			/// sit below. Each is an image button stretched from imlist1 entries 0 to 5. Only the
			/// two delete keys get runtime events here, to BorrPunt and BorrLlet. The dot, dash,
			/// space and separator keys have subs named after them (btlpun_click, btlrat_click,
			/// btlesp_click, btlsep_click), which initialize registers in htSubs.
			/// </summary>
			private string __main_fermorse () {
				string var__main_ctlABC = "";
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_objimagi;
				string var__main_ctlABC2 = "";
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_objimagi2;
				string var__main_ctlABC3 = "";
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_objimagi3;
				string var__main_ctlABC4 = "";
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_objimagi4;
				string var__main_ctlABC5 = "";
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_objimagi5;
				string var__main_ctlABC6 = "";
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_objimagi6;
				try {
					var__main_ctlABC = Dbasic.Other.FixRuntimeControlName ("PanMor", ("main")).ToLower (cul);
					var__main_objimagi = new Dbasic.EnhancedControls.CEnhancedImageButton (this);
					var__main_objimagi.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtLPun", ("main")).ToLower (cul);
					// Top row: dot at x 1, dash at 64 and space at 127, each 61 by 58, with a
					// two-pixel gap between keys.
					var__main_objimagi.Left = 1;
					var__main_objimagi.Top = 1;
					var__main_objimagi.Width = 61;
					var__main_objimagi.Height = 58;
					var__main_objimagi.Text = ("").ToLower (cul);
					var__main_objimagi.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					var__main_objimagi.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC]).Controls.Add ((System.Windows.Forms.Control)var__main_objimagi);
					htControls.Remove (var__main_objimagi.name);
					htControls.Add (var__main_objimagi.name, var__main_objimagi);
					// The dot key also gets a light blue background, showing behind its
					// transparent image.
					var__main_objimagi.AddEvents ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLPun", ("main")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb(200, 200, 255);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLPun", ("main")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[0]);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLPun", ("main")).ToLower (cul)]).Transparent = true;
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLPun", ("main")).ToLower (cul)]).Refresh ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLPun", ("main")).ToLower (cul)]).imageMode = ("cstretchimage").ToLower (cul);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLPun", ("main")).ToLower (cul)]).Refresh ();
					// Dash key. Its text "-" is set, but its transparent image is drawn over it.
					var__main_ctlABC2 = Dbasic.Other.FixRuntimeControlName ("PanMor", ("main")).ToLower (cul);
					var__main_objimagi2 = new Dbasic.EnhancedControls.CEnhancedImageButton (this);
					var__main_objimagi2.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtLRat", ("main")).ToLower (cul);
					var__main_objimagi2.Left = 64;
					var__main_objimagi2.Top = 1;
					var__main_objimagi2.Width = 61;
					var__main_objimagi2.Height = 58;
					var__main_objimagi2.Text = ("-").ToLower (cul);
					var__main_objimagi2.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					var__main_objimagi2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC2]).Controls.Add ((System.Windows.Forms.Control)var__main_objimagi2);
					htControls.Remove (var__main_objimagi2.name);
					htControls.Add (var__main_objimagi2.name, var__main_objimagi2);
					var__main_objimagi2.AddEvents ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLRat", ("main")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[1]);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLRat", ("main")).ToLower (cul)]).Transparent = true;
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLRat", ("main")).ToLower (cul)]).Refresh ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLRat", ("main")).ToLower (cul)]).imageMode = ("cstretchimage").ToLower (cul);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLRat", ("main")).ToLower (cul)]).Refresh ();
					// Space key. A first press ends a letter and a second press in a row ends a
					// word (see btlesp_click).
					var__main_ctlABC3 = Dbasic.Other.FixRuntimeControlName ("PanMor", ("main")).ToLower (cul);
					var__main_objimagi3 = new Dbasic.EnhancedControls.CEnhancedImageButton (this);
					var__main_objimagi3.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtLEsp", ("main")).ToLower (cul);
					var__main_objimagi3.Left = 127;
					var__main_objimagi3.Top = 1;
					var__main_objimagi3.Width = 61;
					var__main_objimagi3.Height = 58;
					var__main_objimagi3.Text = ("").ToLower (cul);
					var__main_objimagi3.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					var__main_objimagi3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC3]).Controls.Add ((System.Windows.Forms.Control)var__main_objimagi3);
					htControls.Remove (var__main_objimagi3.name);
					htControls.Add (var__main_objimagi3.name, var__main_objimagi3);
					var__main_objimagi3.AddEvents ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLEsp", ("main")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[3]);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLEsp", ("main")).ToLower (cul)]).Transparent = true;
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLEsp", ("main")).ToLower (cul)]).Refresh ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLEsp", ("main")).ToLower (cul)]).imageMode = ("cstretchimage").ToLower (cul);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLEsp", ("main")).ToLower (cul)]).Refresh ();
					// Dot-delete key at x 190 on the right. Through BorrPunt it removes only the
					// last dot or dash of the letter still being keyed.
					var__main_ctlABC4 = Dbasic.Other.FixRuntimeControlName ("PanMor", ("main")).ToLower (cul);
					var__main_objimagi4 = new Dbasic.EnhancedControls.CEnhancedImageButton (this);
					var__main_objimagi4.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtBorrPunt", ("main")).ToLower (cul);
					var__main_objimagi4.Left = 190;
					var__main_objimagi4.Top = 10;
					var__main_objimagi4.Width = 50;
					var__main_objimagi4.Height = 40;
					var__main_objimagi4.Text = ("").ToLower (cul);
					var__main_objimagi4.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					var__main_objimagi4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC4]).Controls.Add ((System.Windows.Forms.Control)var__main_objimagi4);
					htControls.Remove (var__main_objimagi4.name);
					htControls.Add (var__main_objimagi4.name, var__main_objimagi4);
					var__main_objimagi4.AddEvents ();
					// Wired before its image is set, unlike the other keys on this keypad; the
					// order has no effect on which sub the click reaches.
					AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("BtBorrPunt", ("main")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("BorrPunt", ("main")));
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtBorrPunt", ("main")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[2]);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtBorrPunt", ("main")).ToLower (cul)]).Transparent = true;
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtBorrPunt", ("main")).ToLower (cul)]).Refresh ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtBorrPunt", ("main")).ToLower (cul)]).imageMode = ("cstretchimage").ToLower (cul);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtBorrPunt", ("main")).ToLower (cul)]).Refresh ();
					// Bottom row: the separator key at x 35 and the letter-delete key at x 140,
					// both 70 by 37. The row starts at y 62, just below the 58-pixel top row.
					var__main_ctlABC5 = Dbasic.Other.FixRuntimeControlName ("PanMor", ("main")).ToLower (cul);
					var__main_objimagi5 = new Dbasic.EnhancedControls.CEnhancedImageButton (this);
					var__main_objimagi5.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtLSep", ("main")).ToLower (cul);
					var__main_objimagi5.Left = 35;
					var__main_objimagi5.Top = 62;
					var__main_objimagi5.Width = 70;
					var__main_objimagi5.Height = 37;
					var__main_objimagi5.Text = ("").ToLower (cul);
					var__main_objimagi5.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					var__main_objimagi5.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC5]).Controls.Add ((System.Windows.Forms.Control)var__main_objimagi5);
					htControls.Remove (var__main_objimagi5.name);
					htControls.Add (var__main_objimagi5.name, var__main_objimagi5);
					var__main_objimagi5.AddEvents ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLSep", ("main")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[4]);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLSep", ("main")).ToLower (cul)]).Transparent = true;
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLSep", ("main")).ToLower (cul)]).Refresh ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLSep", ("main")).ToLower (cul)]).imageMode = ("cstretchimage").ToLower (cul);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtLSep", ("main")).ToLower (cul)]).Refresh ();
					// The letter-delete key uses imlist1 entry 5, BorrLlet2, and shares the
					// BorrLlet sub with the letter keypad's delete key.
					var__main_ctlABC6 = Dbasic.Other.FixRuntimeControlName ("PanMor", ("main")).ToLower (cul);
					var__main_objimagi6 = new Dbasic.EnhancedControls.CEnhancedImageButton (this);
					var__main_objimagi6.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet2", ("main")).ToLower (cul);
					var__main_objimagi6.Left = 140;
					var__main_objimagi6.Top = 62;
					var__main_objimagi6.Width = 70;
					var__main_objimagi6.Height = 37;
					var__main_objimagi6.Text = ("").ToLower (cul);
					var__main_objimagi6.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					var__main_objimagi6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC6]).Controls.Add ((System.Windows.Forms.Control)var__main_objimagi6);
					htControls.Remove (var__main_objimagi6.name);
					htControls.Add (var__main_objimagi6.name, var__main_objimagi6);
					var__main_objimagi6.AddEvents ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet2", ("main")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[5]);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet2", ("main")).ToLower (cul)]).Transparent = true;
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet2", ("main")).ToLower (cul)]).Refresh ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet2", ("main")).ToLower (cul)]).imageMode = ("cstretchimage").ToLower (cul);
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet2", ("main")).ToLower (cul)]).Refresh ();
					AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("BtnBorrLlet2", ("main")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("BorrLlet", ("main")));
					return "";
			}
			catch (Exception __smain_fermorseex) {	if (ShowError (__smain_fermorseex, "_main_fermorse")) return "";   }
			return "";}

			/// <summary>
			/// Builds the toolbar on Form1 with eleven buttons: six actions with five separators
			/// between them. The actions therefore sit at positions 0, 2, 4, 6, 8 and 10 (help,
			/// clear, keypad, sound, copy and info), the positions menbar_click tests. Seven images
			/// are added, and each button's ImageIndex picks among them in the order they were
			/// added, not by their imlist1 index.
			/// </summary>
			private string __main_ferbarramenu () {
				try {
					// 'funcio per definir el menu
					if (htControls["__main_menbar"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_menbar"]);
					}
					// The toolbar is attached to Form1, which is looked up by module and control
					// name.
					__main_menbar = new ToolBar.ToolBar ((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef ("main", ("Form1")));
					htControls["__main_menbar"] = __main_menbar;
					CEnhancedObject.htObjectNames[__main_menbar] = "__main_menbar";
					// All toolbar clicks arrive through this one event and RaiseClick.
					// menbar_click then tells the buttons apart by SelectedButton.
					__main_menbar.Click += new System.EventHandler(CEnhancedObject.RaiseClick);
					if (htControls["__main_btbaraju"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btbaraju"]);
					}
					__main_btbaraju = new ToolBar.ToolBarButton ();
					htControls["__main_btbaraju"] = __main_btbaraju;
					CEnhancedObject.htObjectNames[__main_btbaraju] = "__main_btbaraju";
					if (htControls["__main_btsp1"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btsp1"]);
					}
					__main_btsp1 = new ToolBar.ToolBarButton ();
					htControls["__main_btsp1"] = __main_btsp1;
					CEnhancedObject.htObjectNames[__main_btsp1] = "__main_btsp1";
					if (htControls["__main_btbarborr"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btbarborr"]);
					}
					__main_btbarborr = new ToolBar.ToolBarButton ();
					htControls["__main_btbarborr"] = __main_btbarborr;
					CEnhancedObject.htObjectNames[__main_btbarborr] = "__main_btbarborr";
					if (htControls["__main_btsp2"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btsp2"]);
					}
					__main_btsp2 = new ToolBar.ToolBarButton ();
					htControls["__main_btsp2"] = __main_btsp2;
					CEnhancedObject.htObjectNames[__main_btsp2] = "__main_btsp2";
					if (htControls["__main_btbarvist"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btbarvist"]);
					}
					__main_btbarvist = new ToolBar.ToolBarButton ();
					htControls["__main_btbarvist"] = __main_btbarvist;
					CEnhancedObject.htObjectNames[__main_btbarvist] = "__main_btbarvist";
					if (htControls["__main_btsp3"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btsp3"]);
					}
					__main_btsp3 = new ToolBar.ToolBarButton ();
					htControls["__main_btsp3"] = __main_btsp3;
					CEnhancedObject.htObjectNames[__main_btsp3] = "__main_btsp3";
					if (htControls["__main_btbarso"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btbarso"]);
					}
					__main_btbarso = new ToolBar.ToolBarButton ();
					htControls["__main_btbarso"] = __main_btbarso;
					CEnhancedObject.htObjectNames[__main_btbarso] = "__main_btbarso";
					if (htControls["__main_btsp4"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btsp4"]);
					}
					__main_btsp4 = new ToolBar.ToolBarButton ();
					htControls["__main_btsp4"] = __main_btsp4;
					CEnhancedObject.htObjectNames[__main_btsp4] = "__main_btsp4";
					if (htControls["__main_btbarcop"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btbarcop"]);
					}
					__main_btbarcop = new ToolBar.ToolBarButton ();
					htControls["__main_btbarcop"] = __main_btbarcop;
					CEnhancedObject.htObjectNames[__main_btbarcop] = "__main_btbarcop";
					if (htControls["__main_btsp5"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btsp5"]);
					}
					__main_btsp5 = new ToolBar.ToolBarButton ();
					htControls["__main_btsp5"] = __main_btsp5;
					CEnhancedObject.htObjectNames[__main_btsp5] = "__main_btsp5";
					if (htControls["__main_btbarinf"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_btbarinf"]);
					}
					__main_btbarinf = new ToolBar.ToolBarButton ();
					htControls["__main_btbarinf"] = __main_btbarinf;
					CEnhancedObject.htObjectNames[__main_btbarinf] = "__main_btbarinf";
					// The images added here are numbered 0 to 6 in the order added: 0 Help, 1
					// IcElim1, 2 IcInf1, 3 BtSo, 4 BtPasBar2, 5 BtNoSo, 6 IcCop. The sound button
					// switches between 3 and 5 elsewhere.
					__main_menbar.AddImage2 ((System.Drawing.Image)__main_imlist1[6]);
					__main_menbar.AddImage2 ((System.Drawing.Image)__main_imlist1[7]);
					__main_menbar.AddImage2 ((System.Drawing.Image)__main_imlist1[9]);
					__main_menbar.AddImage2 ((System.Drawing.Image)__main_imlist1[13]);
					__main_menbar.AddImage2 ((System.Drawing.Image)__main_imlist1[12]);
					__main_menbar.AddImage2 ((System.Drawing.Image)__main_imlist1[14]);
					__main_menbar.AddImage2 ((System.Drawing.Image)__main_imlist1[15]);
					// The order of adding fixes each button's position, which menbar_click reads
					// as SelectedButton. Inserting a button here shifts the index of every later
					// button there.
					__main_menbar.AddToolBarButton (__main_btbaraju.Value);
					__main_menbar.AddToolBarButton (__main_btsp1.Value);
					__main_menbar.AddToolBarButton (__main_btbarborr.Value);
					__main_menbar.AddToolBarButton (__main_btsp2.Value);
					__main_menbar.AddToolBarButton (__main_btbarvist.Value);
					__main_menbar.AddToolBarButton (__main_btsp3.Value);
					__main_menbar.AddToolBarButton (__main_btbarso.Value);
					__main_menbar.AddToolBarButton (__main_btsp4.Value);
					__main_menbar.AddToolBarButton (__main_btbarcop.Value);
					__main_menbar.AddToolBarButton (__main_btsp5.Value);
					__main_menbar.AddToolBarButton (__main_btbarinf.Value);
					// Separators take the odd positions 1 to 9, and menbar_click matches none of
					// them.
					__main_btsp1.Style = ((__main_btsp1.stSeparator));
					__main_btsp2.Style = ((__main_btsp2.stSeparator));
					__main_btsp3.Style = ((__main_btsp3.stSeparator));
					__main_btsp4.Style = ((__main_btsp4.stSeparator));
					__main_btsp5.Style = ((__main_btsp5.stSeparator));
					// Image 0 (Help) goes on the first button, whose position 0 is the chart
					// toggle in menbar_click.
					__main_btbaraju.ImageIndex = 0;
					__main_btbarborr.ImageIndex = 1;
					__main_btbarinf.ImageIndex = 2;
					__main_btbarvist.ImageIndex = 4;
					// The sound button starts on BtNoSo; iniopcions switches it to BtSo when the
					// saved sound option is on.
					__main_btbarso.ImageIndex = 5;
					__main_btbarcop.ImageIndex = 6;
					return "";
			}
			catch (Exception __smain_ferbarramenuex) {	if (ShowError (__smain_ferbarramenuex, "_main_ferbarramenu")) return "";   }
			return "";}

			/// <summary>
			/// Handles a click on the letter keypad. Any partly keyed code is committed first. Then
			/// the key's text is appended to textcat, and its code plus two spaces to textmorse;
			/// pressing a after s turns "...  " into "...  .-  ". With sound on, the code is queued
			/// in solletr for timer1, and the letter keypad stays disabled until timer1_tick has
			/// played all of it.
			/// </summary>
			private string __main_pulsbtnlletr () {
				string var__main_ultim = "";
				try {
					// 'Procediment quan s'activa un dels botons de les lletres
					if (!LCompareEqual (var__main_partmor, "")) {
						// Committing first puts the half-keyed letter into textcat ahead of this
						// one, and closes its code in textmorse with the two-space gap.
						this.__main_escriupartmor ();
					}
					// if partmor <> "" then _main_escriupartmor()
					var__main_ultim = ((System.Windows.Forms.Control)(Dbasic.EnhancedControls.CEnhancedButton)htControls["_" + Dbasic.Other.FixRuntimeControlName (Dbasic.Other.UnfixModuleName (sender.Substring(1, sender.Length - 1)), ("main")).ToLower (cul)]).Text;
					// The clicked button is found from the sender field. Its first character is
					// dropped, UnfixModuleName is applied, and the name is rebuilt into an
					// htControls key. The button's Text is the character itself, so the number in
					// its name plays no part.
					__main_textcat.Text = __main_textcat.Text + var__main_ultim;
					// textcat.text = textcat.text & ultim
					__main_textmorse.Text = __main_textmorse.Text + __main_hcattomor.Item (var__main_ultim) + "  ";
					// textmorse.text= textmorse.text & hcattomor.item(ultim) & "  "
					if (LCompareEqual (var__main_soactiu, ("true").ToLower (cul))) {
						// The first tick comes 300 ms after the click; from then on timer1_tick
						// sets the interval before each following symbol.
						var__main_solletr = __main_hcattomor.Item (var__main_ultim);
						// solletr  = hcattomor.item(ultim)
						__main_timer1.Interval = 300;
						// timer1.interval=300
						__main_timer1.Enabled = true;
						// timer1.enabled=true
						__main_panlletr.Enabled = false;
						// PanLletr.enabled=false
					}
					this.__main_textesscroll ();
					// _main_textesscroll ()
					return "";
			}
			catch (Exception __smain_pulsbtnlletrex) {	if (ShowError (__smain_pulsbtnlletrex, "_main_pulsbtnlletr")) return "";   }
			return "";}

			/// <summary>
			/// Word break from the letter keypad's space key. It commits any pending code, then
			/// adds a space to textcat and "/  " to textmorse, matching the "/" and " " pair held
			/// in the code tables.
			/// </summary>
			private string __main_sepparaul () {
				try {
					if (!LCompareEqual (var__main_partmor, "")) {
						this.__main_escriupartmor ();
					}
					// if partmor <> "" then _main_escriupartmor()
					__main_textcat.Text = __main_textcat.Text + " ";
					// textcat.text = textcat.text & " "
					__main_textmorse.Text = __main_textmorse.Text + "/  ";
					// textmorse.text= textmorse.text & "/  "
					this.__main_textesscroll ();
					// _main_textesscroll ()
					return "";
			}
			catch (Exception __smain_sepparaulex) {	if (ShowError (__smain_sepparaulex, "_main_sepparaul")) return "";   }
			return "";}

			/// <summary>
			/// Dot key. It appends "." to textmorse and to partmor, the code of the letter being
			/// keyed, and records "P" in ultimpuls so the space and separator keys know a symbol
			/// came last. With sound on, Pun.wav from the program folder is played at once, without
			/// the timer.
			/// </summary>
			private string __main_btlpun_click () {
				try {
					// ''cridat quan clik al punt
					__main_textmorse.Text = __main_textmorse.Text + ".";
					// textmorse.text= textmorse.text & "."
					var__main_partmor = var__main_partmor + ".";
					// partmor = partmor & "."
					var__main_ultimpuls = "P";
					// ultimpuls = "P"
					if (LCompareEqual (var__main_soactiu, ("true").ToLower (cul))) {
						// Played directly, so fast key presses are not queued the way
						// letter-keypad sounds are.
						this.Other.Sound (System.IO.Path.Combine(b4pdir, ("Pun.wav")));
						// Other.sound("Pun.wav")
					}
					this.__main_textesscroll ();
					// _main_textesscroll ()
					return "";
			}
			catch (Exception __smain_btlpun_clickex) {	if (ShowError (__smain_btlpun_clickex, "_main_btlpun_click")) return "";   }
			return "";}

			/// <summary>
			/// Dash key. It works like the dot key, using "-", "R" and Rat.wav.
			/// </summary>
			private string __main_btlrat_click () {
				try {
					// ''cridat quan clik al ratlla
					__main_textmorse.Text = __main_textmorse.Text + "-";
					// textmorse.text= textmorse.text & "-"
					var__main_partmor = var__main_partmor + "-";
					// partmor = partmor & "-"
					var__main_ultimpuls = "R";
					// ultimpuls = "R"
					if (LCompareEqual (var__main_soactiu, ("true").ToLower (cul))) {
						this.Other.Sound (System.IO.Path.Combine(b4pdir, ("Rat.wav")));
						// Other.sound("Rat.wav")
					}
					this.__main_textesscroll ();
					// _main_textesscroll ()
					return "";
			}
			catch (Exception __smain_btlrat_clickex) {	if (ShowError (__smain_btlrat_clickex, "_main_btlrat_click")) return "";   }
			return "";}

			/// <summary>
			/// Space key on the dot/dash keypad. A first press ends the letter by committing
			/// partmor, then sets ultimpuls to "E". A second press in a row finds "E" and adds a
			/// word break (a space in textcat and "/  " in textmorse), then sets "S". So dot,
			/// space, space on empty boxes gives "e " and ".  /  ".
			/// </summary>
			private string __main_btlesp_click () {
				try {
					// ''cridat quan clik al espai
					if (!LCompareEqual (var__main_partmor, "")) {
						this.__main_escriupartmor ();
					}
					// if partmor <> "" then _main_escriupartmor()
					if (LCompareEqual (var__main_ultimpuls, "E")) {
						__main_textcat.Text = __main_textcat.Text + " ";
						// textcat.text = textcat.text & " "
						__main_textmorse.Text = __main_textmorse.Text + "/  ";
						// textmorse.text= textmorse.text & "/  "
						var__main_ultimpuls = "S";
						// ultimpuls = "S"
					}
					else {
						// escriupartmor leaves ultimpuls unchanged, so after a dot or dash it
						// still holds "P" or "R" here and becomes "E".
						var__main_ultimpuls = "E";
						// ultimpuls = "E"
					}
					this.__main_textesscroll ();
					// _main_textesscroll ()
					return "";
			}
			catch (Exception __smain_btlesp_clickex) {	if (ShowError (__smain_btlesp_clickex, "_main_btlesp_click")) return "";   }
			return "";}

			/// <summary>
			/// Separator key: ends the letter and the word in one press. The pending code is
			/// translated and written, with a trailing space, to textcat. partmor is then cleared
			/// directly rather than through escriupartmor, so the two-space letter gap is added
			/// here, and only when the last key was a dot or dash. After a space or separator, the
			/// gap or "/  " is already present.
			/// </summary>
			private string __main_btlsep_click () {
				string var__main_x = "";
				try {
					// Gives "" when nothing is pending, so a separator pressed after a space adds
					// only a space to textcat.
					var__main_x = this.__main_tradllet ();
					// x= _main_tradllet()
					__main_textcat.Text = __main_textcat.Text + var__main_x + " ";
					// textcat.text = textcat.text & x & " "
					var__main_partmor = "";
					// partmor = ""
					if (LCompareEqual (var__main_ultimpuls, "R") || LCompareEqual (var__main_ultimpuls, "P")) {
						// Closes the code just keyed, as escriupartmor would, before the
						// word-break mark is written.
						__main_textmorse.Text = __main_textmorse.Text + "  ";
						// textmorse.text= textmorse.text & "  "
					}
					__main_textmorse.Text = __main_textmorse.Text + "/  ";
					// textmorse.text= textmorse.text & "/  "
					var__main_ultimpuls = "S";
					// ultimpuls = "S"
					this.__main_textesscroll ();
					// _main_textesscroll ()
					return "";
			}
			catch (Exception __smain_btlsep_clickex) {	if (ShowError (__smain_btlsep_clickex, "_main_btlsep_click")) return "";   }
			return "";}

			/// <summary>
			/// Commits the code being keyed. It appends the code's character, or "#" if the code is
			/// unknown, to textcat, clears partmor and closes the code in textmorse with the
			/// two-space gap. Every caller shown checks first that partmor is not empty.
			/// </summary>
			private string __main_escriupartmor () {
				string var__main_ultim = "";
				try {
					// 'funcio per escriure el valor de partmor als formss
					var__main_ultim = this.__main_tradllet ();
					// ultim = _main_tradllet ()
					__main_textcat.Text = __main_textcat.Text + var__main_ultim;
					// textcat.text = textcat.text & ultim
					var__main_partmor = "";
					// partmor= ""
					__main_textmorse.Text = __main_textmorse.Text + "  ";
					// textmorse.text= textmorse.text & "  "
					return "";
			}
			catch (Exception __smain_escriupartmorex) {	if (ShowError (__smain_escriupartmorex, "_main_escriupartmor")) return "";   }
			return "";}

			/// <summary>
			/// Translates partmor through hmortocat without changing it. An empty code gives "". A
			/// code for which hmortocat yields an empty string gives "#", for example "......",
			/// which has no entry. That "#" tells BorrLlet to measure such a letter with
			/// calcmorlerr.
			/// </summary>
			private string __main_tradllet () {
				try {
					if (LCompareEqual (var__main_partmor, "")) {
						return "";
					}
					if (__main_hmortocat.Item (var__main_partmor) == "") {
						return "#";
					}
					else {
						return __main_hmortocat.Item (var__main_partmor);  
					}
			}
			catch (Exception __smain_tradlletex) {	if (ShowError (__smain_tradlletex, "_main_tradllet")) return "";   }
			return "";}

			/// <summary>
			/// Delete-letter key. While a code is being keyed, it removes only those symbols from
			/// textmorse and clears partmor. Otherwise it removes the last character of textcat and
			/// its code from textmorse. The amount removed is the code's length plus the two-space
			/// gap: 4 for "a" (".-  "), or 3 for a space ("/  "). For "#" the length is not in
			/// hcattomor, so calcmorlerr counts back to the previous space.
			/// </summary>
			private string __main_borrllet () {
				string var__main_xar = "";
				string var__main_lentxt = "";
				string var__main_ultill = "";
				try {
					// ''procediment per borrar una lletra,
					// ''mentres s'escriu amb punts i ratlles
					// ''s'esborren individualment els caracters
					// ''quan esta escrit una lletra sencera s'esborra aquesta
					// ''i es torna al punt d'escriure una nova lletra
					if (Dbasic.Other.CompareNumbers (var__main_partmor.Length, 0) > 0) {
						// In this branch partmor is not empty, so calcmorlerr starts its scan at
						// the very last character.
						var__main_xar = this.__main_calcmorlerr ();
						// xar=_main_calcmorlerr()
						__main_textmorse.Text = __main_textmorse.Text.Remove((int)(__main_textmorse.Text.Length - (var__main_xar == "" ? 0 : double.Parse (var__main_xar, Dbasic.Other.CUL))), (int)((var__main_xar == "" ? 0 : double.Parse (var__main_xar, Dbasic.Other.CUL))));
						// textmorse.text=left(textmorse.text,len(textmorse.text)-xar)
						var__main_partmor = "";
						// partmor=""
					}
					else {
						// Length kept as a string so it can go through the same numeric compare as
						// the other values.
						var__main_lentxt = "" + Convert.ToString (__main_textcat.Text.Length);
						// lentxt=len(textcat.text)
						if (Dbasic.Other.CompareNumbers ((var__main_lentxt == "" ? 0 : double.Parse (var__main_lentxt, Dbasic.Other.CUL)), 0) > 0) {
							// if lentxt>0 then
							var__main_ultill = "" + Convert.ToString (__main_textcat.Text[__main_textcat.Text.Length - 1]);
							// ultill=mid(textcat.text,lentxt,1)
							var__main_xar = "" + Convert.ToString (__main_hcattomor.Item (var__main_ultill).Length + 2);
							// xar=hcattomor.item(ultill).length+2
							if (LCompareEqual (var__main_ultill, ("#").ToLower (cul))) {
								// if ultill= "#" then
								var__main_xar = this.__main_calcmorlerr ();
								// xar=_main_calcmorlerr()
							}
							// Both boxes are trimmed from the end only. This relies on textmorse
							// still ending with the code of textcat's last character.
							__main_textmorse.Text = __main_textmorse.Text.Remove((int)(__main_textmorse.Text.Length - (var__main_xar == "" ? 0 : double.Parse (var__main_xar, Dbasic.Other.CUL))), (int)((var__main_xar == "" ? 0 : double.Parse (var__main_xar, Dbasic.Other.CUL))));
							// textmorse.text=left(textmorse.text,len(textmorse.text)-xar)
							__main_textcat.Text = __main_textcat.Text.Remove(__main_textcat.Text.Length - 1, 1);
							// textcat.text=left(textcat.text,len(textcat.text)-1)
						}
						// end if
						this.__main_textesscroll ();
						// _main_textesscroll ()
					}
					// end if
					return "";
			}
			catch (Exception __smain_borrllex) {	if (ShowError (__smain_borrllex, "_main_borrllet")) return "";   }
			return "";}

			/// <summary>
			/// Counts how many trailing Morse characters to remove by scanning back from the end to
			/// the first space. It starts at index length - 3, past the gap after a committed "#",
			/// or at length - 1 while a symbol is half keyed, and returns i - 1. The search also
			/// stops at the start of the text, treated as a space.
			/// </summary>
			private string __main_calcmorlerr () {
				string var__main_i = "";
				string var__main_ss = "";
				string var__main_l = "";
				// Example with partmor ".." and textmorse "...  .." (length 7): i counts 1 and 2
				// over the dots, stops at 3 on the space at index 4, and 2 is returned. After a
				// committed "#", with textmorse "...  ......  " (length 13), i starts its checks
				// at 3 (index 10), climbs to 9 at the space at index 4, and 8 is returned: six
				// dots plus two spaces.
				try {
					// ''procediment per trobar la quantitat de caracters que s'ha d'esborrar
					// ''si hi ha un símbol inexistent '#'
					var__main_i = LCompareEqual (var__main_partmor, "") ? "2" : "0";
					// i=2
					var__main_ss = "1";
					// ss=1
					var__main_l = "" + Convert.ToString (__main_textmorse.Text.Length);
					// l=len(textmorse.text)
					while (!LCompareEqual (var__main_ss, (" ").ToLower (cul))) {
						// while ss<>" "
						var__main_i = ((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)) + 1).ToString (Dbasic.Other.CUL);
						// i=i+ 1
						if (Dbasic.Other.CompareNumbers ((var__main_l == "" ? 0 : double.Parse (var__main_l, Dbasic.Other.CUL)) - (var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)), -1) > 0) {
							// if  l - i > -1 then
							var__main_ss = __main_textmorse.Text[(int)((var__main_l == "" ? 0 : double.Parse (var__main_l, Dbasic.Other.CUL)) - (var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)))].ToString ();
							// ss=mid(textmorse.text,l - i,1)
						}
						else {
							// Past the start of the text the scan acts as if it had met a space,
							// so a code at the very start is fully counted. ".." alone (length 2)
							// stops at i 3 and returns 2.
							var__main_ss = " ";
							// ss=" "
						}
						// end if
					}
					// wend
					return "" + Convert.ToString ((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)) - 1);
					// calcmorlerr=i-1
			}
			catch (Exception __smain_calcmorlerrex) {	if (ShowError (__smain_calcmorlerrex, "_main_calcmorlerr")) return "";   }
			return "";}

			/// <summary>
			/// Dot-delete key. While a code is being keyed, it removes the last symbol from both
			/// textmorse and partmor, so "-.." becomes "-.". Committed text is left alone. The
			/// boxes are scrolled in either case.
			/// </summary>
			private string __main_borrpunt () {
				try {
					if (!LCompareEqual (var__main_partmor, "")) {
						__main_textmorse.Text = __main_textmorse.Text.Remove(__main_textmorse.Text.Length - 1, 1);
						// textmorse.text=left(textmorse.text,len(textmorse.text)-1)
						var__main_partmor = var__main_partmor.Remove((int)(var__main_partmor.Length - 1), 1);
						// partmor=left(partmor,len(partmor)-1)
					}
					this.__main_textesscroll ();
					// _main_textesscroll ()
					return "";
			}
			catch (Exception __smain_borrpuntex) {	if (ShowError (__smain_borrpuntex, "_main_borrpunt")) return "";   }
			return "";}

			/// <summary>
			/// Builds the reference chart PanModel once, the first time veumodel needs it. The
			/// chart is a pale panel with one label per character in the form "a  .-", plus a close
			/// button. The 40 labels follow lletralf, and each code is looked up in hcattomor, so
			/// ferhasht must already have run. modelfet is set to "true" at the end, which stops
			/// later rebuilds.
			/// </summary>
			private string __main_fermodel () {
				string var__main_i = "";
				string var__main_x = "";
				string var__main_y = "";
				string var__main_w = "";
				string var__main_k = "";
				string var__main_lletra = "";
				string var__main_morse = "";
				string var__main_frm = "";
				Dbasic.EnhancedControls.CEnhancedPanel var__main_objpanel;
				double __smain_i_forlmt;
				string var__main_ctlABC = "";
				Dbasic.EnhancedControls.CEnhancedLabel var__main_objet;
				string var__main_ctlABC2 = "";
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_objimagi;
				try {
					// '''procediment per fer el panell que mostrara el model de lletca
					var__main_frm = Dbasic.Other.FixRuntimeControlName ("Form1", ("main")).ToLower (cul);
					var__main_objpanel = new Dbasic.EnhancedControls.CEnhancedPanel (this);
					// Named PanModel; veumodel, amagmodel and canviateclat look the panel up under
					// this name.
					var__main_objpanel.name = "_" + Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul);
					((System.Windows.Forms.Control)var__main_objpanel).Left = 0;
					((System.Windows.Forms.Control)var__main_objpanel).Top = 0;
					((System.Windows.Forms.Control)var__main_objpanel).Width = 240;
					((System.Windows.Forms.Control)var__main_objpanel).Height = 268;
					((System.Windows.Forms.Control)var__main_objpanel).BackColor = System.Drawing.Color.White;
					((System.Windows.Forms.Control)htControls["_" + var__main_frm]).Controls.Add ((System.Windows.Forms.Control)var__main_objpanel);
					htControls.Remove (var__main_objpanel.name);
					htControls.Add (var__main_objpanel.name, var__main_objpanel);
					var__main_objpanel.AddEvents ();
					((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb(255, 255, 231);
					// RGB(255,255,231)
					if (htControls["__main_obj1"] != null) {
						CEnhancedObject.htObjectNames.Remove (htControls["__main_obj1"]);
					}
					// Door.Object wraps PanModel so its AutoScroll property can be set by name.
					// This lets the chart scroll when only its 85-high band is shown.
					__main_obj1 = new Door.Object(false);
					htControls["__main_obj1"] = __main_obj1;
					CEnhancedObject.htObjectNames[__main_obj1] = "__main_obj1";
					// obj1 = new Door.Object(false)
					__main_obj1.FromControl ((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef ("main", ("PanModel")));
					__main_obj1.SetProperty ("AutoScroll", "true");
					// Indexes into lletres, giving the chart order a b c ç d e ... n ñ ... z . ?
					// and then 1 to 9 and 0. "20" picks lletres[20], "a", and "12" picks "e".
					var__main_lletralf = new string [] {
						"20", "34", "32", "37", "22", "12", "23", "24", "25", "17", "26", "27", "28", "36", "35", "29", "18", "19", "10", "13", "21", "14", "16", "33", "11", "31", "15", "30", "38", "39", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"
					};
					// dim lletralf(40) as string
					// lletralf(0)="20"
					// lletralf(1)="34"
					// lletralf(2)="32"
					// lletralf(3)="37"
					// lletralf(4)="22"
					// lletralf(5)="12"
					// lletralf(6)="23"
					// lletralf(7)="24"
					// lletralf(8)="25"
					// lletralf(9)="17"
					// lletralf (10)="26"
					// lletralf (11)="27"
					// lletralf (12)="28"
					// lletralf (13)="36"
					// lletralf (14)="35"
					// lletralf (15)="29"
					// lletralf(16)="18"
					// lletralf(17)="19"
					// lletralf(18)="10"
					// lletralf(19)="13"
					// lletralf (20)="21"
					// lletralf (21)="14"
					// lletralf (22)="16"
					// lletralf (23)="33"
					// lletralf (24)="11"
					// lletralf (25)="31"
					// lletralf (26)="15"
					// lletralf (27)="30"
					// lletralf (28)="38"
					// lletralf (29)="39"
					// lletralf(30)="0"
					// lletralf(31)="1"
					// lletralf(32)="2"
					// lletralf(33)="3"
					// lletralf(34)="4"
					// lletralf(35)="5"
					// lletralf(36)="6"
					// lletralf(37)="7"
					// lletralf(38)="8"
					// lletralf(39)="9"
					var__main_w = "55";
					// Labels are 55 wide and placed down columns 20 apart, starting at x 5, y 1.
					// When y passes 200 (reaching 201 after ten labels), the next column starts 55
					// to the right. The 40 labels thus fill four columns, at x 5, 60, 115 and 170.
					var__main_x = "5";
					var__main_y = "1";
					var__main_i = "0";
					__smain_i_forlmt = var__main_lletralf.Length - 1;
					while (true) {
						if (!(Dbasic.Other.CompareNumbers ((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)), __smain_i_forlmt) <= 0))
							break;
						// k is the lletres index taken from lletralf. lletra is the character and
						// morse its code; i 0 gives k 20, "a" and ".-".
						var__main_k = "" + Convert.ToString (var__main_lletralf[(int)((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)))]);
						var__main_lletra = "" + Convert.ToString (var__main_lletres[(int)((var__main_k == "" ? 0 : double.Parse (var__main_k, Dbasic.Other.CUL)))]);
						var__main_morse = __main_hcattomor.Item (var__main_lletra == null ? "" : var__main_lletra);
						var__main_ctlABC = Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul);
						var__main_objet = new Dbasic.EnhancedControls.CEnhancedLabel (this);
						// Labels are named Etq0 to Etq39 by their position in the chart, not by
						// lletres index.
						var__main_objet.name = "_" + Dbasic.Other.FixRuntimeControlName ("Etq" + var__main_i, ("main")).ToLower (cul);
						var__main_objet.Left = (int)((var__main_x == "" ? 0 : double.Parse (var__main_x, Dbasic.Other.CUL)));
						var__main_objet.Top = (int)((var__main_y == "" ? 0 : double.Parse (var__main_y, Dbasic.Other.CUL)));
						var__main_objet.Width = (int)((var__main_w == "" ? 0 : double.Parse (var__main_w, Dbasic.Other.CUL)));
						var__main_objet.Height = 22;
						var__main_objet.Text = var__main_lletra + "  " + var__main_morse;
						var__main_objet.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
						var__main_objet.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
						((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC]).Controls.Add ((System.Windows.Forms.Control)var__main_objet);
						htControls.Remove (var__main_objet.name);
						htControls.Add (var__main_objet.name, var__main_objet);
						((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Etq" + var__main_i, ("main")).ToLower (cul)]).Font = new System.Drawing.Font (((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Etq" + var__main_i, ("main")).ToLower (cul)]).Font.Name, (float)(10), ((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Etq" + var__main_i, ("main")).ToLower (cul)]).Font.Style);
						((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Etq" + var__main_i, ("main")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb((int)(((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul)]).BackColor.ToArgb()));
						// Each label's background has just been copied from the panel, so the
						// labels blend into it. The FormLib style flags are then applied as for
						// TextMorse.
						__main_tipll.SetFontStyle ((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef ("main", ("Etq" + var__main_i)), true, false, false, false);
						var__main_y = ((var__main_y == "" ? 0 : double.Parse (var__main_y, Dbasic.Other.CUL)) + 20).ToString (Dbasic.Other.CUL);
						if (Dbasic.Other.CompareNumbers ((var__main_y == "" ? 0 : double.Parse (var__main_y, Dbasic.Other.CUL)), 200) > 0) {
							var__main_y = ("1").ToLower (cul);
							var__main_x = ((var__main_x == "" ? 0 : double.Parse (var__main_x, Dbasic.Other.CUL)) + (var__main_w == "" ? 0 : double.Parse (var__main_w, Dbasic.Other.CUL))).ToString (Dbasic.Other.CUL);
						}
						var__main_i = ((var__main_i == "" ? 0 : double.Parse (var__main_i, Dbasic.Other.CUL)) + 1).ToString (Dbasic.Other.CUL);
					}
					var__main_ctlABC2 = Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul);
					var__main_objimagi = new Dbasic.EnhancedControls.CEnhancedImageButton (this);
					// Close button near the panel's bottom (x 150, y 240 in a 268-high panel). It
					// shows imlist1 entry 8, Enrrera, and calls AmagModel.
					var__main_objimagi.name = "_" + Dbasic.Other.FixRuntimeControlName ("ImBtTancAju", ("main")).ToLower (cul);
					var__main_objimagi.Left = 150;
					var__main_objimagi.Top = 240;
					var__main_objimagi.Width = 40;
					var__main_objimagi.Height = 20;
					var__main_objimagi.Text = ("").ToLower (cul);
					var__main_objimagi.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
					var__main_objimagi.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
					((System.Windows.Forms.Control)htControls["_" + var__main_ctlABC2]).Controls.Add ((System.Windows.Forms.Control)var__main_objimagi);
					htControls.Remove (var__main_objimagi.name);
					htControls.Add (var__main_objimagi.name, var__main_objimagi);
					var__main_objimagi.AddEvents ();
					((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName ("ImBtTancAju", ("main")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[8]);
					AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("ImBtTancAju", ("main")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("AmagModel", ("main")));
					// set ImBtTancAju.image =imlist1(8)
					var__main_modelfet = ("true").ToLower (cul);
					// modelfet="true"
					return "";
			}
			catch (Exception __smain_fermodelex) {	if (ShowError (__smain_fermodelex, "_main_fermodel")) return "";   }
			return "";}

			/// <summary>
			/// Shows the chart, building it first if modelfet is still "false". a is the panel
			/// height before scaling by fixY. "268" from the help button shows the whole chart.
			/// "85" from keypad type 2 shows only its top band, which covers the textcat area (y 5
			/// to 80). BringToFront puts the panel above the form's other controls.
			/// </summary>
			private string __main_veumodel (string var__main_a) {
				try {
					if (LCompareEqual (var__main_modelfet, ("false").ToLower (cul))) {
						this.__main_fermodel ();
						// _main_fermodel ()
					}
					// if modelfet = false then _main_fermodel ()
					((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul)]).Height = (int)((var__main_a == "" ? 0 : double.Parse (var__main_a, Dbasic.Other.CUL)) * fixY);
					// PanModel.height = a
					((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul)]).Visible = true;
					// PanModel.visible=true
					((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul)]).BringToFront ();	// PanModel.BringToFrontRot
					var__main_modelveu = ("true").ToLower (cul);
					// modelveu = "true"
					return "";
			}
			catch (Exception __smain_veumodelex) {	if (ShowError (__smain_veumodelex, "_main_veumodel")) return "";   }
			return "";}

			/// <summary>
			/// Hides the chart and undoes the help button's show branch: it re-enables the clear,
			/// keypad and copy buttons and releases the help button.
			/// </summary>
			private string __main_amagmodel () {
				try {
					((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul)]).Visible = false;
					// PanModel.visible=false
					__main_btbarborr.Enabled = true;
					// btbarborr.enabled=true
					__main_btbarvist.Enabled = true;
					// btbarvist.enabled=true
					__main_btbarcop.Enabled = true;
					// btbarcop.enabled=true
					__main_btbaraju.Pushed = false;
					// btbaraju.pushed=false
					var__main_modelveu = ("false").ToLower (cul);
					// modelveu = "false"
					return "";
			}
			catch (Exception __smain_amagmodelex) {	if (ShowError (__smain_amagmodelex, "_main_amagmodel")) return "";   }
			return "";}

			/// <summary>
			/// Marks every key press as handled so the box cannot be typed into; its text changes
			/// only through the keypad handlers.
			/// </summary>
			private string __main_textcat_keypress (string var__main_key) {
				try {
					// 'empleo aquest link per a que no sense possible escriure al textbox text1
					__main_textcat.handled = true;
					// textcat.handled=true
					return "";
			}
			catch (Exception __smain_textcat_keypressex) {	if (ShowError (__smain_textcat_keypressex, "_main_textcat_keypress")) return "";   }
			return "";}

			/// <summary>
			/// Same as textcat_keypress, for the Morse box.
			/// </summary>
			private string __main_textmorse_keypress (string var__main_key) {
				try {
					// 'empleo aquest link per a que no sense possible escriure al textbox text1
					__main_textmorse.handled = true;
					// textmorse.handled=true
					return "";
			}
			catch (Exception __smain_textmorse_keypressex) {	if (ShowError (__smain_textmorse_keypressex, "_main_textmorse_keypress")) return "";   }
			return "";}

			/// <summary>
			/// Toolbar dispatcher. The selected button's position, as a string, is tested inside a
			/// while loop that stands in for a select statement; each matching branch sets flag and
			/// breaks. Positions 0, 2, 4, 6, 8 and 10 are help, clear, keypad, sound, copy and
			/// info. Separator positions match nothing and leave at the test after the branches.
			/// </summary>
			private string __main_menbar_click () {
				bool var__main_flag = false;
				string var__main_W = "";
				try {
					var__main_flag = false;
					// flag=false
					var__main_W = __main_menbar.SelectedButton.ToString (Dbasic.Other.CUL);
					// W = menbar.selectedbutton
					while (true) {
						// LCompareEqual treats "" as equal to "0", so an empty selection is
						// handled as the help button. When the button is already pushed, the chart
						// is hidden and canviateclat reapplies the keypad, which shows the chart's
						// band again for type 2.
						if (LCompareEqual (var__main_W, ("0").ToLower (cul))) {
							// if  W = 0 then 'aju
							if (LCompareEqual (("" + Convert.ToString (__main_btbaraju.Pushed)).ToLower (cul), ("true").ToLower (cul))) {
								// if "" & btbaraju.pushed = "true" then
								this.__main_amagmodel ();
								// _main_amagmodel()
								this.__main_canviateclat ();
								// _main_canviateclat ()
							}
							else {
								// Showing the chart: the help button stays pushed while the chart
								// is open, and the clear, keypad and copy buttons end up disabled
								// until amagmodel turns them back on.
								__main_btbaraju.Pushed = true;
								// btbaraju.pushed=true
								__main_btbarborr.Enabled = true;
								// btbarborr.enabled=true
								__main_btbarvist.Enabled = false;
								// btbarvist.enabled=false
								__main_btbarcop.Enabled = false;
								// btbarcop.enabled=false
								__main_btbarborr.Enabled = false;
								// btbarborr.enabled=false
								this.__main_veumodel ("268");
								// _main_veumodel "268"
							}
							var__main_flag = true;
							// flag=true
							break;
						}
						;
						// Clear: empties both boxes and any half-keyed code, so the delete
						// routines start from a consistent state.
						if (LCompareEqual (var__main_W, ("2").ToLower (cul))) {
							// if  W = 2 then 'eliminar
							__main_textcat.Text = "";
							// textcat.text = ""
							__main_textmorse.Text = "";
							// textmorse.text=""
							var__main_partmor = ("");
							// partmor=""
							var__main_flag = true;
							// flag=true
							break;
						}
						;
						// The keypad type cycles 1, 2, 3 and back to 1; for example, "2" parses to
						// 2 and becomes "3". The new type takes effect through canviateclat and is
						// saved to Morse.ini when the form closes.
						if (LCompareEqual (var__main_W, ("4").ToLower (cul))) {
							// if  W = 4 then 'teclat
							if (LCompareEqual (var__main_tiptecl, ("3").ToLower (cul))) {
								var__main_tiptecl = ("1").ToLower (cul);
								// tiptecl = 1
							}
							else {
								var__main_tiptecl = ("" + Convert.ToString ((var__main_tiptecl == "" ? 0 : double.Parse (var__main_tiptecl, Dbasic.Other.CUL)) + 1));
								// tiptecl = cdbl(tiptecl)+1
							}
							this.__main_canviateclat ();
							// _main_canviateclat ()
							var__main_flag = true;
							// flag=true
							break;
						}
						;
						if (LCompareEqual (var__main_W, ("6").ToLower (cul))) {
							// if  W = 6 then 'so
							this.__main_activarso ();
							// _main_activarso ()
							var__main_flag = true;
							// flag=true
							break;
						}
						;
						// Copies the Morse text, not the plain text, to the clipboard.
						if (LCompareEqual (var__main_W, ("8").ToLower (cul))) {
							// if  W = 8 then 'copiar
							__main_hardw.SetClipboardData (__main_textmorse.Text);
							// hardw.SetClipboardData (textmorse.text)
							var__main_flag = true;
							// flag=true
							break;
						}
						;
						// Toggles the info panel. infoveu is lowercased before the compare, so
						// "true" in any case sends "false" and anything else sends "true".
						// bool.ToString gives "True" or "False", which is lowercased before it
						// reaches veuinfo and is stored as infoveu.
						if (LCompareEqual (var__main_W, ("10").ToLower (cul))) {
							// if  W = 10 then '"info"
							this.__paninfo_veuinfo ((!(var__paninfo_infoveu.ToLower (cul) == "true")).ToString (cul).ToLower (cul));
							// _paninfo_veuinfo "" & NOT (infoveu="true")
							var__main_flag = true;
							// flag=true
							break;
						}
						;
						// Ends the loop after any matched branch, and also for any unmatched
						// position that is not empty.
						if (var__main_flag || !(LCompareEqual (var__main_W, ""))) {
							break;
						}
						var__main_W = ("0").ToLower (cul);
						// W = 0
					}
					return "";
			}
			catch (Exception __smain_menbar_clickex) {	if (ShowError (__smain_menbar_clickex, "_main_menbar_click")) return "";   }
			return "";}

			/// <summary>
			/// Puts the caret on the last character of both boxes and scrolls to it, so the newest
			/// text stays in view, then returns focus to Form1. Scrolling is skipped while textcat
			/// is empty. The textmorse caret goes to Length - 1, which needs textmorse to be
			/// non-empty whenever textcat is.
			/// </summary>
			private string __main_textesscroll () {
				try {
					// 'Funció per quan el text
					// 'arriba al final de la caixa
					if (Dbasic.Other.CompareNumbers (__main_textcat.Text.Length, 0) > 0) {
						__main_textmorse.SelectionStart = __main_textmorse.Text.Length - 1;
						__main_textmorse.ScrollToCaret ();
						__main_textcat.SelectionStart = __main_textcat.Text.Length - 1;
						__main_textcat.ScrollToCaret ();
					}
					__main_form1.Focus ();
					return "";
			}
			catch (Exception __smain_textesscrollex) {	if (ShowError (__smain_textesscrollex, "_main_textesscroll")) return "";   }
			return "";}

			/// <summary>
			/// Shows the keypad chosen by tiptecl. "1" shows the letter keypad. "2" shows the
			/// dot/dash keypad with the chart's top band above it. Any other value shows the
			/// dot/dash keypad alone and hides the chart if it was ever built. The modelfet check
			/// keeps the code from touching PanModel before fermodel has added it to htControls.
			/// </summary>
			private string __main_canviateclat () {
				try {
					// 'funció per canviar el tipus de teclat
					if (LCompareEqual (var__main_tiptecl, ("1").ToLower (cul))) {
						__main_panlletr.Visible = true;
						// panlletr.visible=true
						__main_panmor.Visible = false;
						// panmor.visible=false
					}
					else if (LCompareEqual (var__main_tiptecl, ("2").ToLower (cul))) {
						// veumodel builds the chart on first use, so choosing type 2 can be the
						// step that creates it.
						this.__main_veumodel ("85");
						// _main_veumodel "85"
						//    'finestra amb la generacio mirall de teclat
						__main_panmor.Visible = true;
						// panmor.visible=true
						__main_panlletr.Visible = false;
						// panlletr.visible=false
					}
					else {
						__main_panlletr.Visible = false;
						// panlletr.visible=false
						__main_panmor.Visible = true;
						// panmor.visible=true
						if (LCompareEqual (var__main_modelfet, ("true").ToLower (cul))) {
							// if modelfet = "true" then
							((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanModel", ("main")).ToLower (cul)]).Visible = false;
							// PanModel.visible=false
						}
						// end if
					}
					return "";
			}
			catch (Exception __smain_canviateclatex) {	if (ShowError (__smain_canviateclatex, "_main_canviateclat")) return "";   }
			return "";}

			/// <summary>
			/// Toggles sound between "true" and "false" and swaps the toolbar image: 3 (BtSo) for
			/// on, 5 (BtNoSo) for off. Only later presses are affected; a code already queued in
			/// solletr keeps playing, because timer1_tick does not check the flag.
			/// </summary>
			private string __main_activarso () {
				try {
					if (LCompareEqual (var__main_soactiu, ("true").ToLower (cul))) {
						var__main_soactiu = ("false").ToLower (cul);
						// soactiu="false"
						__main_btbarso.ImageIndex = 5;
						// btbarso.imageIndex=5
					}
					else {
						var__main_soactiu = ("true").ToLower (cul);
						// soactiu="true"
						__main_btbarso.ImageIndex = 3;
						// btbarso.imageIndex=3
					}
					return "";
			}
			catch (Exception __smain_activarsoex) {	if (ShowError (__smain_activarsoex, "_main_activarso")) return "";   }
			return "";}

			/// <summary>
			/// Plays the queued code one symbol per tick. The first character of solletr is removed
			/// and played, and the interval is set for the wait before the next symbol: 300 ms
			/// after a dot, 550 after a dash. For "a" (".-"), the first tick plays the dot and
			/// leaves "-". The second plays the dash and empties the queue, so the timer stops and
			/// the letter keypad is enabled again.
			/// </summary>
			private string __main_timer1_tick () {
				string var__main_ut = "";
				try {
					// solletr must hold at least one symbol when the timer fires; pulsbtnlletr
					// enables the timer only after filling it.
					var__main_ut = "" + Convert.ToString (var__main_solletr[0]);
					// ut=solletr(0)
					var__main_solletr = var__main_solletr.Remove(0, 1);
					// solletr=right(solletr,len(solletr)-1)
					if (LCompareEqual (var__main_ut, ".")) {
						// if ut="." then
						__main_timer1.Interval = 300;
						// timer1.interval=300
						this.Other.Sound (System.IO.Path.Combine(b4pdir, ("Pun.wav")));
						// Other.sound("Pun.wav")
					}
					else {
						__main_timer1.Interval = 550;
						// timer1.interval=550
						this.Other.Sound (System.IO.Path.Combine(b4pdir, ("Rat.wav")));
						// Other.sound("Rat.wav")
					}
					// More symbols left: the timer keeps running with the interval just set.
					if (Dbasic.Other.CompareNumbers ((var__main_solletr.Length), 0) > 0) {
						// if len(solletr) > 0 then
						__main_timer1.Enabled = true;
						// timer1.enabled=true
					}
					else {
						__main_timer1.Enabled = false;
						// timer1.enabled=false
						__main_panlletr.Enabled = true;
						// PanLletr.enabled = true
					}
					return "";
			}
			catch (Exception __smain_timer1_tickex) {	if (ShowError (__smain_timer1_tickex, "_main_timer1_tick")) return "";   }
			return "";}

			/// <summary>
			/// Saves the options to Morse.ini when the form closes, so the keypad type and sound
			/// setting are restored at the next start.
			/// </summary>
			private string __main_form1_close () {
				try {
					this.__main_escropcions ();
					// _main_escropcions ()
					return "";
			}
			catch (Exception __smain_form1_closeex) {	if (ShowError (__smain_form1_closeex, "_main_form1_close")) return "";   }
			return "";}
		/// <summary>
		/// Runs from the constructor before _globals and app_start. It registers every sub of the
		/// three modules in htSubs under its module-prefixed name, wrapped in del0, del1 or del2
		/// according to its parameter count, so subs can be called by name, as exehash does. It
		/// then creates the form, the timer, the image list, both code tables, the two keypad
		/// panels and the two text boxes, and stores each in htControls.
		/// </summary>
		private void initialize() {
			htSubs.Add("__main_form1_close", new del0(__main_form1_close));
			htSubs.Add("__main_timer1_tick", new del0(__main_timer1_tick));
			htSubs.Add("__main_activarso", new del0(__main_activarso));
			htSubs.Add("__main_canviateclat", new del0(__main_canviateclat));
			htSubs.Add("__main_textesscroll", new del0(__main_textesscroll));
			htSubs.Add("__main_menbar_click", new del0(__main_menbar_click));
			htSubs.Add("__main_textmorse_keypress", new del1(__main_textmorse_keypress));
			htSubs.Add("__main_textcat_keypress", new del1(__main_textcat_keypress));
			htSubs.Add("__main_amagmodel", new del0(__main_amagmodel));
			htSubs.Add("__main_veumodel", new del1(__main_veumodel));
			htSubs.Add("__main_fermodel", new del0(__main_fermodel));
			htSubs.Add("__main_borrpunt", new del0(__main_borrpunt));
			htSubs.Add("__main_calcmorlerr", new del0(__main_calcmorlerr));
			htSubs.Add("__main_borrllet", new del0(__main_borrllet));
			htSubs.Add("__main_tradllet", new del0(__main_tradllet));
			htSubs.Add("__main_escriupartmor", new del0(__main_escriupartmor));
			htSubs.Add("__main_btlsep_click", new del0(__main_btlsep_click));
			htSubs.Add("__main_btlesp_click", new del0(__main_btlesp_click));
			htSubs.Add("__main_btlrat_click", new del0(__main_btlrat_click));
			htSubs.Add("__main_btlpun_click", new del0(__main_btlpun_click));
			htSubs.Add("__main_sepparaul", new del0(__main_sepparaul));
			htSubs.Add("__main_pulsbtnlletr", new del0(__main_pulsbtnlletr));
			htSubs.Add("__main_ferbarramenu", new del0(__main_ferbarramenu));
			htSubs.Add("__main_fermorse", new del0(__main_fermorse));
			htSubs.Add("__main_ferpanlletr", new del0(__main_ferpanlletr));
			htSubs.Add("__main_ferhasht", new del0(__main_ferhasht));
			htSubs.Add("__main_escropcions", new del0(__main_escropcions));
			htSubs.Add("__main_iniopcions", new del0(__main_iniopcions));
			htSubs.Add("__main_app_start", new del0(__main_app_start));
			htSubs.Add("__paninfo_tancainfo", new del0(__paninfo_tancainfo));
			htSubs.Add("__paninfo_link1_click", new del0(__paninfo_link1_click));
			htSubs.Add("__paninfo_ferpanel", new del0(__paninfo_ferpanel));
			htSubs.Add("__paninfo_veuinfo", new del1(__paninfo_veuinfo));
			// The GestFiles subs are registered too, each with the delegate that matches its one
			// or two string parameters.
			htSubs.Add("__gestfiles_sepmots", new del2(__gestfiles_sepmots));
			htSubs.Add("__gestfiles_sethash", new del2(__gestfiles_sethash));
			htSubs.Add("__gestfiles_gethash", new del1(__gestfiles_gethash));
			htSubs.Add("__gestfiles_exehash", new del1(__gestfiles_exehash));
			htSubs.Add("__gestfiles_escriuhash", new del1(__gestfiles_escriuhash));
			htSubs.Add("__gestfiles_llegirhash", new del1(__gestfiles_llegirhash));
			htSubs.Add("__gestfiles_escriuarl", new del2(__gestfiles_escriuarl));
			htSubs.Add("__gestfiles_llegirarl", new del2(__gestfiles_llegirarl));
			htSubs.Add("__gestfiles_newh", new del0(__gestfiles_newh));
			__main_form1 = new Dbasic.EnhancedControls.CEnhancedForm (this);
			__main_form1.name = "__main_form1";
			__main_form1.Text = "Morse";
			__main_form1.BackColor = System.Drawing.Color.FromArgb(211, 211, 211);
			// Paints the form's background once in its BackColor, through the form's graphics
			// object.
			__main_form1.graphics.FillRectangle (new System.Drawing.SolidBrush(__main_form1.BackColor), 0, 0, __main_form1.Width, __main_form1.Height);
			__main_form1.AddEvents ();
			htControls.Add ("__main_form1", __main_form1);
			__main_timer1 = new Dbasic.EnhancedControls.CEnhancedTimer(this);
			__main_timer1.name = "__main_timer1";
			__main_timer1.Enabled = false;
			// Default interval of 500 ms. pulsbtnlletr sets 300 before enabling the timer, and
			// timer1_tick resets it before each symbol.
			__main_timer1.Interval = (int)(500);
			__main_timer1.AddEvents ();
			htControls.Add ("__main_timer1", __main_timer1);
			// The image list order is fixed because other code picks images by index: 0 to 5 for
			// the dot/dash keys, 8 for the chart's close button, 10 for the info icon, 11 for the
			// letter-delete key, and 6, 7, 9 and 12 to 15 for the toolbar.
			__main_imlist1 = new System.Collections.ArrayList();
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.Punt.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.Ratlla.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.DelPunt.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.Esp.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.Sep.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.BorrLlet2.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.Help.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.IcElim1.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.Enrrera.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.IcInf1.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.IcMorse.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.IcBorrLlet2.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.BtPasBar2.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.BtSo.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.BtNoSo.png"));
			__main_imlist1.Add(this.Other.GetBitmapFromResource("b4p.IcCop.png"));
			htControls.Add(("__main_imlist1").ToLower (cul), __main_imlist1);
			// Both code tables start empty here and are filled by ferhasht during app_start.
			__main_hcattomor = new Dbasic.EnhancedControls.CEnhancedHashtable("__main_hcattomor");
			htControls.Add(("__main_hcattomor").ToLower (cul), __main_hcattomor);
			__main_hmortocat = new Dbasic.EnhancedControls.CEnhancedHashtable("__main_hmortocat");
			htControls.Add(("__main_hmortocat").ToLower (cul), __main_hmortocat);
			// The dot/dash keypad starts visible and the letter keypad hidden; iniopcions then
			// calls canviateclat to show the saved choice. The two panels overlap at the bottom of
			// the form, from y 165 down.
			__main_panmor = new Dbasic.EnhancedControls.CEnhancedPanel(this);
			__main_panmor.name = ("__main_panmor").ToLower(cul);
			__main_panmor.Left = 0;
			__main_panmor.Top = 166;
			__main_panmor.Width = 240;
			__main_panmor.Height = 102;
			__main_panmor.BackColor = System.Drawing.Color.FromArgb(211, 211, 211);
			__main_panmor.Enabled = true;
			__main_panmor.Visible = true;
			__main_panmor.AddEvents();
			__main_form1.Controls.Add (__main_panmor);
			htControls.Add(("__main_panmor").ToLower (cul), __main_panmor);
			__main_panlletr = new Dbasic.EnhancedControls.CEnhancedPanel(this);
			__main_panlletr.name = ("__main_panlletr").ToLower(cul);
			__main_panlletr.Left = 2;
			__main_panlletr.Top = 165;
			__main_panlletr.Width = 236;
			__main_panlletr.Height = 85;
			__main_panlletr.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			__main_panlletr.Enabled = true;
			__main_panlletr.Visible = false;
			__main_panlletr.AddEvents();
			__main_form1.Controls.Add (__main_panlletr);
			htControls.Add(("__main_panlletr").ToLower (cul), __main_panlletr);
			// Morse box, below the plain-text box (y 87 against 5), in an 11-point font. Both
			// boxes are multi-line, and their keypress handlers keep them from taking typed input.
			__main_textmorse = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__main_textmorse.name = ("__main_textmorse").ToLower(cul);
			__main_textmorse.Left = 3;
			__main_textmorse.Top = 87;
			__main_textmorse.Width = 234;
			__main_textmorse.Text = "";
			__main_textmorse.BackColor = System.Drawing.Color.FromArgb(255, 255, 220);
			__main_textmorse.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			__main_textmorse.Enabled = true;
			__main_textmorse.Visible = true;
			__main_textmorse.Height = 75;
			__main_textmorse.Font = new System.Drawing.Font(__main_textmorse.Font.Name, 11, __main_textmorse.Font.Style);
			__main_textmorse.multiline = true;
			__main_textmorse.AddEvents();
			__main_form1.Controls.Add (__main_textmorse);
			htControls.Add(("__main_textmorse").ToLower (cul), __main_textmorse);
			// Plain-text box at the top, in a 9-point font; it receives the characters written by
			// the keypads.
			__main_textcat = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__main_textcat.name = ("__main_textcat").ToLower(cul);
			__main_textcat.Left = 3;
			__main_textcat.Top = 5;
			__main_textcat.Width = 234;
			__main_textcat.Text = "";
			__main_textcat.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			__main_textcat.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			__main_textcat.Enabled = true;
			__main_textcat.Visible = true;
			__main_textcat.Height = 75;
			__main_textcat.Font = new System.Drawing.Font(__main_textcat.Font.Name, 9, __main_textcat.Font.Style);
			__main_textcat.multiline = true;
			__main_textcat.AddEvents();
			__main_form1.Controls.Add (__main_textcat);
			htControls.Add(("__main_textcat").ToLower (cul), __main_textcat);

		}
	}
}
