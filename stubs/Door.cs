// Stand-in for the device's Door library: sets a property of a control by name, by reflection.
using System;
using System.Windows.Forms;

namespace Door {
	public class Object {
		object target;

		public Object (bool noEvents) {
		}

		public void FromControl (Control control) {
			target = control;
		}

		public void SetProperty (string name, string value) {
			System.Reflection.PropertyInfo property = target.GetType ().GetProperty (name);
			property.SetValue (target, Convert.ChangeType (value, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture), null);
		}
	}
}
