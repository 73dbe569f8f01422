using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Dbasic {
	/// <summary>
	/// The table of controls and objects by runtime name. Names are matched in any case, since
	/// callers build them in mixed case ("__main_BtL39") and register them lowercased.
	/// </summary>
	public class CHtControls : Hashtable {
		public CHtControls () : base (StringComparer.OrdinalIgnoreCase) {
		}
	}

	public class CCompareNumbers : IComparer {
		public int Compare (object a, object b) {
			return Other.CompareNumbers (Convert.ToDouble (a, Other.CUL), Convert.ToDouble (b, Other.CUL));
		}
	}

	public interface IStream {
		void Close ();
	}

	public class CStreamReader : StreamReader, IStream {
		public CStreamReader (string path, Encoding encoding) : base (path, encoding) {
		}
	}

	public class CStreamWriter : StreamWriter, IStream {
		public CStreamWriter (string path, bool append, Encoding encoding) : base (path, append, encoding) {
		}
	}

	/// <summary>
	/// A control that takes runtime events itself: the named sub answers the event instead of
	/// the one its name gives.
	/// </summary>
	public interface IEnhancedControl {
		void AddRunTimeEvent (string eventName, string subName);
	}
}
