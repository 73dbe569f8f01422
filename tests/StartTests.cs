/*
 * Checks the window as it first appears with the letter keypad chosen: its title, the heights of
 * the two boxes, the keypad's keys and the toolbar's buttons. Some values are copied out of the
 * steps and only asserted after Run returns, once Form1 has closed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Dbasic.Tests.Session;

namespace Dbasic.Tests {
	public class StartTests {
		[Fact]
		public void StartShowsBothBoxesToolbarAndLetterKeypad () {
			Form form = null;
			int buttons = 0, separators = 0;
			bool letters = false, morse = true, toolbarBelow = false;
			var dialogs = Run (LetterKeypad, p => {
				form = (Form)p.htControls["__main_form1"];
				Assert.Equal ("Morse", form.Text);
				Assert.Equal (75, ((Control)p.htControls["__main_textcat"]).Height);
				Assert.Equal (75, ((Control)p.htControls["__main_textmorse"]).Height);
				Control panel = (Control)p.htControls["__main_panlletr"];
				letters = panel.Visible;
				morse = Visible (p, "__main_panmor");
				// The keypad holds 42 controls, and the loop checks only that btl0 through btl37
				// are among them.
				Assert.Equal (42, panel.Controls.Count);
				for (int i = 0; i < 38; i++)
					Assert.Same (panel, ((Control)p.htControls["__main_btl" + i]).Parent);
				Assert.Equal (".", ((Control)p.htControls["__main_btl39"]).Text);
				Assert.Equal ("?", ((Control)p.htControls["__main_btl40"]).Text);
				Assert.Equal (66, ((Control)p.htControls["__main_btls"]).Width);
				Assert.NotNull (p.htControls["__main_btnborrllet"]);
				var bar = Bar (p);
				// The count of 6 buttons and 5 separators fits the even indexes 0 to 10 that
				// ToolbarTests presses.
				separators = bar.Buttons.Cast<System.Windows.Forms.ToolBarButton> ().Count (b => b.Style == ToolBarButtonStyle.Separator);
				buttons = bar.Buttons.Count - separators;
				// 268 is the client height CEnhancedForm starts with. The bar, docked at the
				// bottom, grows the form by its own height, so it must sit below that height and
				// below the keypad.
				toolbarBelow = bar.Top >= panel.Bottom && bar.Top >= 268;
			});
			Assert.Empty (dialogs);
			Assert.Equal (6, buttons);
			Assert.Equal (5, separators);
			Assert.True (letters);
			Assert.False (morse);
			Assert.True (toolbarBelow);
		}
	}
}
