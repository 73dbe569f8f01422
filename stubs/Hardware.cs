// Stand-in for the device's Hardware library: the clipboard, on Windows Forms' Clipboard.
namespace System {
	public class Hardware {
		public void SetClipboardData (string text) {
			System.Windows.Forms.Clipboard.SetDataObject (text, true);
		}
	}
}
