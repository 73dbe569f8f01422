// Stand-in for the device's ToolBar library: a bar of image buttons along the bottom of a
// form, on Windows Forms' ToolBar. Click is raised with SelectedButton set to the index of the
// button that was clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolBar {
	public class ToolBar {
		System.Windows.Forms.ToolBar bar = new System.Windows.Forms.ToolBar ();
		public int SelectedButton;
		public event EventHandler Click;

		/// <summary>
		/// The bar sits below what the form already holds: the form grows by its height.
		/// </summary>
		public ToolBar (Form form) {
			bar.ImageList = new ImageList ();
			bar.Dock = DockStyle.Bottom;
			bar.ButtonClick += delegate (object sender, ToolBarButtonClickEventArgs e) {
				SelectedButton = bar.Buttons.IndexOf (e.Button);
				if (Click != null)
					Click (this, EventArgs.Empty);
			};
			form.ClientSize = new Size (form.ClientSize.Width, form.ClientSize.Height + bar.Height);
			form.Controls.Add (bar);
		}

		public void AddImage2 (Image image) {
			bar.ImageList.Images.Add (image);
		}

		public void AddToolBarButton (System.Windows.Forms.ToolBarButton button) {
			bar.Buttons.Add (button);
		}
	}

	public class ToolBarButton {
		public System.Windows.Forms.ToolBarButton Value = new System.Windows.Forms.ToolBarButton ();
		public ToolBarButtonStyle stSeparator = ToolBarButtonStyle.Separator;
		bool pushed;

		public ToolBarButtonStyle Style {
			set { Value.Style = value; }
		}

		public int ImageIndex {
			set { Value.ImageIndex = value; }
		}

		public bool Enabled {
			set { Value.Enabled = value; }
		}

		/// <summary>
		/// Reads back what was set, whatever the button's style makes of it on screen.
		/// </summary>
		public bool Pushed {
			get { return pushed; }
			set { Value.Pushed = pushed = value; }
		}
	}
}
