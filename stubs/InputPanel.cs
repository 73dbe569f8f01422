// Stand-in for the device's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel): a desktop has
// none, so turning it on or off only keeps the setting.
namespace Microsoft.WindowsCE.Forms {
	public class InputPanel {
		public bool Enabled { get; set; }
	}
}
