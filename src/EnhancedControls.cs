using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// Event dispatch by name. An event of the object registered as N runs the sub N_event from
	/// htSubs, or the sub that AddRunTimeEvent named for it, with b4p.sender set to N.
	/// </summary>
	public class CEnhancedObject {
		b4p b;
		// Names of the objects that are not controls (toolbar, link, libraries), by object.
		public Hashtable htObjectNames = new Hashtable ();
		Hashtable htEvents = new Hashtable (StringComparer.OrdinalIgnoreCase);

		public CEnhancedObject (b4p b) {
			this.b = b;
		}

		public object GetControlStringOrRef (string module, string name) {
			return b.htControls["_" + Other.FixRuntimeControlName (name, module)];
		}

		public void RaiseEvent (string name, string eventName, params object[] args) {
			string subName = (string)htEvents[name + "." + eventName] ?? name + "_" + eventName;
			Delegate sub = (Delegate)b.htSubs[subName.ToLower (b4p.cul)];
			if (sub == null)
				return;
			b.sender = name;
			sub.DynamicInvoke (args);
		}

		/// <summary>
		/// The Click handler of the objects in htObjectNames: runs the sub named after the sender.
		/// </summary>
		public void RaiseClick (object sender, EventArgs e) {
			RaiseEvent ((string)htObjectNames[sender], "click");
		}

		public void SetRunTimeEvent (string name, string eventName, string subName) {
			htEvents[name + "." + eventName] = subName;
		}

		/// <summary>
		/// For an object that is no IEnhancedControl: hooks its event of that name to the sub.
		/// </summary>
		public void AddRunTimeEvent (object control, string name, string eventName, string subName) {
			SetRunTimeEvent (name, eventName, subName);
			control.GetType ().GetEvent (eventName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance).AddEventHandler (control, new EventHandler (delegate { RaiseEvent (name, eventName); }));
		}
	}

	public class CEnhancedForm : Form {
		public string name;
		// Draws on the form's picture, which is painted under its controls.
		public Graphics graphics;
		Bitmap picture = new Bitmap (240, 268);
		b4p b;

		public CEnhancedForm (b4p b) {
			this.b = b;
			ClientSize = picture.Size;
			graphics = Graphics.FromImage (picture);
		}

		/// <summary>
		/// Makes this the form that the program runs; the first form shown is the main form.
		/// </summary>
		public void show () {
			b.shownForm = this;
			if (b.mainForm == null)
				b.mainForm = this;
		}

		protected override void OnPaint (PaintEventArgs e) {
			e.Graphics.DrawImage (picture, 0, 0);
			base.OnPaint (e);
		}

		public void AddEvents () {
			FormClosing += delegate { b.CEnhancedObject.RaiseEvent (name, "close"); };
			FormClosed += delegate {
				if (this == b.mainForm)
					b.CloseProgram ();
			};
		}
	}

	public class CEnhancedTimer : Timer {
		public string name;
		b4p b;

		public CEnhancedTimer (b4p b) {
			this.b = b;
		}

		public void AddEvents () {
			Tick += delegate { b.CEnhancedObject.RaiseEvent (name, "tick"); };
		}
	}

	/// <summary>
	/// A table of strings kept in the order they were added, so GetKey(i) and GetValue(i) name
	/// the same entry. Item gives "" for a missing key.
	/// </summary>
	public class CEnhancedHashtable : OrderedDictionary {
		public string propName;

		public CEnhancedHashtable (string name) {
			propName = name;
		}

		public void Add (string key, string value) {
			base.Add (key, value);
		}

		public void AddOrUpdate (string key, string value) {
			this[(object)key] = value;
		}

		public string Item (string key) {
			return Contains (key) ? (string)this[(object)key] : "";
		}

		public string GetKey (int index) {
			object[] keys = new object[Count];
			Keys.CopyTo (keys, 0);
			return (string)keys[index];
		}

		public string GetValue (int index) {
			return (string)this[index];
		}
	}

	public class CEnhancedPanel : Panel {
		public string name;
		b4p b;

		public CEnhancedPanel (b4p b) {
			this.b = b;
		}

		public void AddEvents () {
			Click += delegate { b.CEnhancedObject.RaiseEvent (name, "click"); };
		}
	}

	public class CEnhancedTextBox : TextBox {
		public string name;
		// Set by a keypress sub to keep the key out of the box.
		public bool handled;
		b4p b;

		public CEnhancedTextBox (b4p b) {
			this.b = b;
		}

		public bool multiline {
			get { return Multiline; }
			set { Multiline = value; }
		}

		public void AddEvents () {
			KeyPress += delegate (object sender, KeyPressEventArgs e) {
				handled = false;
				b.CEnhancedObject.RaiseEvent (name, "keypress", e.KeyChar.ToString ());
				e.Handled = handled;
			};
		}
	}

	public class CEnhancedButton : Button, IEnhancedControl {
		public string name;
		protected b4p b;

		public CEnhancedButton (b4p b) {
			this.b = b;
		}

		public void AddEvents () {
			Click += delegate { b.CEnhancedObject.RaiseEvent (name, "click"); };
		}

		public void AddRunTimeEvent (string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeEvent (name, eventName, subName);
		}
	}

	/// <summary>
	/// A button that shows a picture, stretched when imageMode is "cstretchimage", with b4p's
	/// transColor left out when Transparent is set.
	/// </summary>
	public class CEnhancedImageButton : CEnhancedButton {
		public Bitmap MyBitmap;
		public bool Transparent;
		public string imageMode = "";

		public CEnhancedImageButton (b4p b) : base (b) {
		}

		protected override void OnPaint (PaintEventArgs e) {
			e.Graphics.Clear (BackColor);
			if (MyBitmap != null) {
				Rectangle place = imageMode == "cstretchimage" ? ClientRectangle : new Rectangle ((Width - MyBitmap.Width) / 2, (Height - MyBitmap.Height) / 2, MyBitmap.Width, MyBitmap.Height);
				ImageAttributes attributes = new ImageAttributes ();
				if (Transparent)
					attributes.SetColorKey (b.transColor, b.transColor);
				e.Graphics.DrawImage (MyBitmap, place, 0, 0, MyBitmap.Width, MyBitmap.Height, GraphicsUnit.Pixel, attributes);
			}
			TextRenderer.DrawText (e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			ControlPaint.DrawBorder3D (e.Graphics, ClientRectangle);
		}
	}

	public class CEnhancedImage : PictureBox {
		public string name;
		b4p b;

		public CEnhancedImage (b4p b) {
			this.b = b;
		}

		public Bitmap MyBitmap {
			set { Image = value; }
		}

		public string MyImageMode {
			set { SizeMode = value == "cstretchimage" ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
		}

		public void AddEvents () {
			Click += delegate { b.CEnhancedObject.RaiseEvent (name, "click"); };
		}
	}

	public class CEnhancedLabel : Label {
		public string name;

		public CEnhancedLabel (b4p b) {
		}
	}
}
