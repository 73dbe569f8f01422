// Stand-in for the device's LinkLabel library: a link on a parent control, on Windows Forms'
// LinkLabel. Click is raised when the link is followed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LinkLabel {
	public class LinkLabel {
		System.Windows.Forms.LinkLabel link = new System.Windows.Forms.LinkLabel ();
		public event EventHandler Click;

		public LinkLabel (Control parent, int top, int left, int width, int height) {
			link.SetBounds (left, top, width, height);
			link.LinkClicked += delegate {
				if (Click != null)
					Click (this, EventArgs.Empty);
			};
			parent.Controls.Add (link);
		}

		public string Text {
			set { link.Text = value; }
		}

		public int FontSize {
			set { link.Font = new Font (link.Font.FontFamily, value, link.Font.Style); }
		}
	}
}
