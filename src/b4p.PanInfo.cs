/*
 * Builds and toggles an information panel that covers the main form. veuinfo builds the panel on
 * first use, tracked by paninfofet, then shows or hides it and records the state in infoveu, which
 * the toolbar's info button reads to decide its toggle. The panel holds an icon, a title label, a
 * link label, a contact label and an OK button. The OK button hides the panel again through
 * tancainfo.
 */
using System;

namespace Dbasic {
	public partial class b4p {

			/// <summary>
			/// opc must read true or false in any letter case; other text makes bool.Parse throw,
			/// and the call ends in ShowError. The value is stored in infoveu as given. Both
			/// callers shown pass lowercase text.
			/// </summary>
			private string __paninfo_veuinfo (string var__paninfo_opc) {
				try {
					// paninfofet is set only at the end of ferpanel, so a build that failed part
					// way is attempted again on the next call.
					if (LCompareEqual (var__paninfo_paninfofet, "false")) {
						this.__paninfo_ferpanel ();
					}
					// if paninfofet = "false" then _paninfo_ferpanel()
					((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul)]).Visible = bool.Parse(var__paninfo_opc.ToLower (cul));
					// PanInfo.visible = opc
					var__paninfo_infoveu = var__paninfo_opc;
					// infoveu = opc
					((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul)]).BringToFront ();	// PanInfo.BringToFrontRot
					return "";
			}
			catch (Exception __sveuinfoex) {	if (ShowError (__sveuinfoex, "_paninfo_veuinfo")) return "";   }
			return "";}

		/// <summary>
		/// Creates PanInfo at 0,0, covering the form's 240-pixel width, then adds its child
		/// controls and wires the OK button. Each control is added to its parent and stored in
		/// htControls under its lowercased runtime name, after any old entry with that name is
		/// removed, and then given its events. Later steps find each control again through
		/// htControls by name.
		/// </summary>
		private string __paninfo_ferpanel () {
			string var__paninfo_frm = "";
			Dbasic.EnhancedControls.CEnhancedPanel var__paninfo_objpanel;
			string var__paninfo_ctlABC = "";
			Dbasic.EnhancedControls.CEnhancedImage var__paninfo_objimagi;
			string var__paninfo_ctlABC2 = "";
			Dbasic.EnhancedControls.CEnhancedLabel var__paninfo_objet;
			string var__paninfo_ctlABC3 = "";
			string var__paninfo_ctlABC4 = "";
			Dbasic.EnhancedControls.CEnhancedButton var__paninfo_objboto;
			try {
				// The form is named with its module prefix, Main.Form1, because this code belongs
				// to the paninfo module.
				var__paninfo_frm = Dbasic.Other.FixRuntimeControlName ("Main.Form1", ("paninfo")).ToLower (cul);
				// Dim ctlABC, frm, objpanel,objboto,objetiqueta,objlabel
				var__paninfo_objpanel = new Dbasic.EnhancedControls.CEnhancedPanel (this);
				var__paninfo_objpanel.name = "_" + Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul);
				((System.Windows.Forms.Control)var__paninfo_objpanel).Left = 0;
				((System.Windows.Forms.Control)var__paninfo_objpanel).Top = 0;
				((System.Windows.Forms.Control)var__paninfo_objpanel).Width = 240;
				((System.Windows.Forms.Control)var__paninfo_objpanel).Height = 275;
				((System.Windows.Forms.Control)var__paninfo_objpanel).BackColor = System.Drawing.Color.White;
				((System.Windows.Forms.Control)htControls["_" + var__paninfo_frm]).Controls.Add ((System.Windows.Forms.Control)var__paninfo_objpanel);
				htControls.Remove (var__paninfo_objpanel.name);
				htControls.Add (var__paninfo_objpanel.name, var__paninfo_objpanel);
				var__paninfo_objpanel.AddEvents ();
				// PanInfo=new panel : PanInfo.left=0 :PanInfo.Top=0 :PanInfo.Width=240 :  PanInfo.height=275 : PanInfo.backcolor = rgb(255,255,255) :Form1.add(PanInfo)
				if (htControls["__paninfo_formi"] != null) {
					CEnhancedObject.htObjectNames.Remove (htControls["__paninfo_formi"]);
				}
				// FormLib bound to the main form. Here it is used only to set the title label's
				// font style.
				__paninfo_formi = new FormLib.FormLib ((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef ("paninfo", ("Main.Form1")), this);
				htControls["__paninfo_formi"] = __paninfo_formi;
				CEnhancedObject.htObjectNames[__paninfo_formi] = "__paninfo_formi";
				((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
				// RGB(255,255,255)
				var__paninfo_ctlABC = Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul);
				// Icon: imlist1 entry 10, IcMorse, stretched to fill 32 by 32.
				var__paninfo_objimagi = new Dbasic.EnhancedControls.CEnhancedImage (this);
				var__paninfo_objimagi.name = "_" + Dbasic.Other.FixRuntimeControlName ("ImagPanI", ("paninfo")).ToLower (cul);
				((System.Windows.Forms.Control)var__paninfo_objimagi).Left = 90;
				((System.Windows.Forms.Control)var__paninfo_objimagi).Top = 25;
				((System.Windows.Forms.Control)var__paninfo_objimagi).Width = 32;
				((System.Windows.Forms.Control)var__paninfo_objimagi).Height = 32;
				((System.Windows.Forms.Control)var__paninfo_objimagi).BackColor = System.Drawing.Color.FromArgb(245, 245, 220);
				((System.Windows.Forms.Control)var__paninfo_objimagi).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
				((System.Windows.Forms.Control)htControls["_" + var__paninfo_ctlABC]).Controls.Add ((System.Windows.Forms.Control)var__paninfo_objimagi);
				htControls.Remove (var__paninfo_objimagi.name);
				htControls.Add (var__paninfo_objimagi.name, var__paninfo_objimagi);
				var__paninfo_objimagi.AddEvents ();
				// ImagPanI=new image:ImagPanI.left=90:ImagPanI.Top=25:ImagPanI.Width=32:ImagPanI.height=32: ImagPanI.backcolor=rgb(245,245,220): ImagPanI.forecolor = rgb(0,0,0)::PanInfo.add(ImagPanI)
				((Dbasic.EnhancedControls.CEnhancedImage)htControls["_" + Dbasic.Other.FixRuntimeControlName ("ImagPanI", ("paninfo")).ToLower (cul)]).MyBitmap = this.Other.GetBitmapFromString (__main_imlist1[10]);
				((Dbasic.EnhancedControls.CEnhancedImage)htControls["_" + Dbasic.Other.FixRuntimeControlName ("ImagPanI", ("paninfo")).ToLower (cul)]).MyImageMode = ("cstretchimage").ToLower (cul);
				// set ImagPanI.image=imlist1[10] & set ImagPanI.imageMode=cstretchimage
				var__paninfo_ctlABC2 = Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul);
				var__paninfo_objet = new Dbasic.EnhancedControls.CEnhancedLabel (this);
				var__paninfo_objet.name = "_" + Dbasic.Other.FixRuntimeControlName ("LabVersio", ("paninfo")).ToLower (cul);
				var__paninfo_objet.Left = 30;
				var__paninfo_objet.Top = 77;
				var__paninfo_objet.Width = 200;
				var__paninfo_objet.Height = 25;
				// Fixed title text. The label's grey background is later replaced with the panel's
				// colour so it blends into the white area.
				var__paninfo_objet.Text = "MorseUtil   Ver 2.0 ";
				var__paninfo_objet.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
				var__paninfo_objet.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
				((System.Windows.Forms.Control)htControls["_" + var__paninfo_ctlABC2]).Controls.Add ((System.Windows.Forms.Control)var__paninfo_objet);
				htControls.Remove (var__paninfo_objet.name);
				htControls.Add (var__paninfo_objet.name, var__paninfo_objet);
				// LabVersio=new label:LabVersio.left=30:LabVersio.Top=77:LabVersio.Width=200:LabVersio.height=25:LabVersio.caption="MorseUtil   Ver 2.0 " : LabVersio.forecolor = rgb(0,0,0)::PanInfo.add(LabVersio)
				__paninfo_formi.SetFontStyle ((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef ("paninfo", ("LabVersio")), true, false, false, false);
				((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName ("LabVersio", ("paninfo")).ToLower (cul)]).Font = new System.Drawing.Font (((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName ("LabVersio", ("paninfo")).ToLower (cul)]).Font.Name, (float)(12), ((System.Windows.Forms.Control)htControls["_" + Dbasic.Other.FixRuntimeControlName ("LabVersio", ("paninfo")).ToLower (cul)]).Font.Style);
				// FormLib.setfontstyle(LabVersio,true,false,false,false)
				((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Labversio", ("paninfo")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb((int)(((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul)]).BackColor.ToArgb()));
				// Labversio.backcolor=PanInfo.backcolor
				if (htControls["__paninfo_link1"] != null) {
					// The same guard and register pattern as for FormLib: the old reverse name
					// mapping is dropped before the link label is replaced.
					CEnhancedObject.htObjectNames.Remove (htControls["__paninfo_link1"]);
				}
				// The link takes its top first, then its left: 110 puts it between LabVersio and
				// LabMail, so the first value is scaled by fixY and the second by fixX.
				__paninfo_link1 = new LinkLabel.LinkLabel ((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef ("paninfo", ("PanInfo")), (int)(110 * fixY), (int)(20 * fixX), (int)(200 * fixX), (int)(30 * fixY));
				htControls["__paninfo_link1"] = __paninfo_link1;
				CEnhancedObject.htObjectNames[__paninfo_link1] = "__paninfo_link1";
				// Click goes through the shared RaiseClick dispatcher, which finds the handler
				// by the object's registered name, here "__paninfo_link1".
				__paninfo_link1.Click += new System.EventHandler(CEnhancedObject.RaiseClick);
				// Only the displayed text is set here. link1_click passes its own copy of the
				// address to the program it starts, so changing one does not change the other.
				__paninfo_link1.Text = "www.morsetools.example";
				__paninfo_link1.FontSize = (int)(12);
				// link1 = PanInfo%link 110%20%200%30
				// link1.FontSize=12
				var__paninfo_ctlABC3 = Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul);
				var__paninfo_objet = new Dbasic.EnhancedControls.CEnhancedLabel (this);
				// Contact label at y 140, below the link. It is set in 11 point and given the
				// panel's background.
				var__paninfo_objet.name = "_" + Dbasic.Other.FixRuntimeControlName ("LabMail", ("paninfo")).ToLower (cul);
				var__paninfo_objet.Left = 40;
				var__paninfo_objet.Top = 140;
				var__paninfo_objet.Width = 190;
				var__paninfo_objet.Height = 21;
				var__paninfo_objet.Text = "info@morsetools.example";
				var__paninfo_objet.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
				var__paninfo_objet.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
				((System.Windows.Forms.Control)htControls["_" + var__paninfo_ctlABC3]).Controls.Add ((System.Windows.Forms.Control)var__paninfo_objet);
				htControls.Remove (var__paninfo_objet.name);
				htControls.Add (var__paninfo_objet.name, var__paninfo_objet);
				((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("LabMail", ("paninfo")).ToLower (cul)]).BackColor = System.Drawing.Color.FromArgb((int)(((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul)]).BackColor.ToArgb()));
				// LabMail=new label:LabMail.left=40:LabMail.Top=140:LabMail.Width=190:LabMail.height=21: LabMail.forecolor = rgb(0,0,0)::PanInfo.add(LabMail):: Labmail.backcolor=PanInfo.backcolor
				((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("LabMail", ("paninfo")).ToLower (cul)]).Font = new System.Drawing.Font (((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("LabMail", ("paninfo")).ToLower (cul)]).Font.Name, (float)(11), ((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName ("LabMail", ("paninfo")).ToLower (cul)]).Font.Style);
				// LabMail.Font.Size=11
				var__paninfo_ctlABC4 = Dbasic.Other.FixRuntimeControlName ("PanInfo", ("paninfo")).ToLower (cul);
				// OK button in the panel's lower right, wired below to TancaInfo.
				var__paninfo_objboto = new Dbasic.EnhancedControls.CEnhancedButton (this);
				var__paninfo_objboto.name = "_" + Dbasic.Other.FixRuntimeControlName ("BtnSortInf", ("paninfo")).ToLower (cul);
				((System.Windows.Forms.Control)var__paninfo_objboto).Left = 135;
				((System.Windows.Forms.Control)var__paninfo_objboto).Top = 217;
				((System.Windows.Forms.Control)var__paninfo_objboto).Width = 85;
				((System.Windows.Forms.Control)var__paninfo_objboto).Height = 40;
				((System.Windows.Forms.Control)var__paninfo_objboto).Text = "OK";
				((System.Windows.Forms.Control)var__paninfo_objboto).BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
				((System.Windows.Forms.Control)var__paninfo_objboto).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
				((System.Windows.Forms.Control)htControls["_" + var__paninfo_ctlABC4]).Controls.Add ((System.Windows.Forms.Control)var__paninfo_objboto);
				htControls.Remove (var__paninfo_objboto.name);
				htControls.Add (var__paninfo_objboto.name, var__paninfo_objboto);
				var__paninfo_objboto.AddEvents ();
				// BtnSortInf=new Button : BtnSortInf.left=135 : BtnSortInf.Top=217: BtnSortInf.Width=85: BtnSortInf.height=40: BtnSortInf.caption="OK": BtnSortInf.forecolor = rgb(0,0,0)::PanInfo.add(BtnSortInf)
				AddRuntimeEvent ("_" + Dbasic.Other.FixRuntimeControlName ("BtnSortInf", ("paninfo")),("click").ToLower (cul),"_" + Dbasic.Other.FixRuntimeControlName ("TancaInfo", ("paninfo")));
				// Set last, once every control exists, so veuinfo does not build the panel again.
				var__paninfo_paninfofet = ("true").ToLower (cul);
				// paninfofet = "true"
				return "" ;
		}
		catch (Exception __sferpanelex) {	if (ShowError (__sferpanelex, "_paninfo_ferpanel")) return "";   }
		return "";}


			/// <summary>
			/// Starts an external program through Other.Shell, passing the site address as its
			/// argument.
			/// </summary>
			private string __paninfo_link1_click () {
				try {
					Other.Shell ("iexplore.exe", "http://www.morsetools.example");
					// Other.Shell "iexplore.exe","http://www.morsetools.example"
					return "";
			}
			catch (Exception __slink1_clickex) {	if (ShowError (__slink1_clickex, "_paninfo_link1_click")) return "";   }
			return "";}

			/// <summary>
			/// Hides the panel through veuinfo rather than directly, so infoveu changes with it and
			/// the info button's next click shows the panel again.
			/// </summary>
			private string __paninfo_tancainfo () {
				try {
					this.__paninfo_veuinfo ("false");
					// _paninfo_veuinfo "false"
					return "";
			}
			catch (Exception __stancainfoex) {	if (ShowError (__stancainfoex, "_paninfo_tancainfo")) return "";   }
			return "";}}
}
