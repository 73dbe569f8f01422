// Stand-in for the device's FormLib library: only the font style setting that the program uses.
using System.Drawing;
using System.Windows.Forms;

namespace FormLib {
	public class FormLib {
		public FormLib (Form form, object program) {
		}

		public void SetFontStyle (Control control, bool bold, bool italic, bool underline, bool strikeout) {
			FontStyle style = (bold ? FontStyle.Bold : 0) | (italic ? FontStyle.Italic : 0) | (underline ? FontStyle.Underline : 0) | (strikeout ? FontStyle.Strikeout : 0);
			control.Font = new Font (control.Font, style);
		}
	}
}
