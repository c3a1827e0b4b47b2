/*
 * Text box whose input messages carry TextBoxInputInteger, a parsed int plus validity flag.
 */
using System.Windows.Forms;

namespace WinAppInfrastructure{
	public class FBWtextBoxIntegerInput : FBWtextBox {

		public FBWtextBoxIntegerInput(TextBox textBox, BusNode node) : base(textBox, node) {}

		override protected TextBoxInput EncapsulateInput(string input) {
			return new TextBoxInputInteger(input);
		}
	}
}
