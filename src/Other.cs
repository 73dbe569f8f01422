using System;
using System.Drawing;

namespace Dbasic {
	/// <summary>
	/// The runtime's helpers: control names, number comparison, images, sound and the shell.
	/// </summary>
	public class Other {
		public static System.Globalization.CultureInfo CUL = System.Globalization.CultureInfo.InvariantCulture;
		b4p b;

		public Other (b4p b) {
			this.b = b;
		}

		/// <summary>
		/// Gives a control's runtime name "_module_name". A name written "Module.Name" keeps its
		/// own module, so ("Form1", "main") and ("Main.Form1", "paninfo") name the same control.
		/// </summary>
		public static string FixRuntimeControlName (string name, string module) {
			int dot = name.IndexOf ('.');
			if (dot >= 0) {
				module = name.Substring (0, dot);
				name = name.Substring (dot + 1);
			}
			return "_" + module + "_" + name;
		}

		/// <summary>
		/// The inverse of FixRuntimeControlName: "_module_name" gives "module.name".
		/// </summary>
		public static string UnfixModuleName (string name) {
			name = name.Substring (1);
			int sep = name.IndexOf ('_');
			return name.Substring (0, sep) + "." + name.Substring (sep + 1);
		}

		public static int CompareNumbers (double a, double b) {
			return a.CompareTo (b);
		}

		public Bitmap GetBitmapFromResource (string name) {
			return new Bitmap (typeof (Other).Assembly.GetManifestResourceStream (name));
		}

		public Bitmap GetBitmapFromString (object image) {
			return (Bitmap)image;
		}

		/// <summary>
		/// Loads a sound file, so that a missing one is an error, and starts playing it without
		/// waiting for it to end.
		/// </summary>
		public void Sound (string path) {
			System.Media.SoundPlayer player = new System.Media.SoundPlayer (path);
			player.Load ();
			player.Play ();
		}

		public void Shell (string file, string args) {
			System.Diagnostics.Process.Start (file, args);
		}
	}
}
