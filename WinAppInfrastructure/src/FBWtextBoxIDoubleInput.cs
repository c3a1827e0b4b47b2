/*
 * Text box whose input messages carry TextBoxInputDouble, a parsed double plus validity flag.
 */
using System.Windows.Forms;

namespace WinAppInfrastructure{
	public class FBWtextBoxIDoubleInput : FBWtextBox {

		public FBWtextBoxIDoubleInput(TextBox textBox, BusNode node) : base(textBox, node) {}

		override protected TextBoxInput EncapsulateInput(string input) {
			return new TextBoxInputDouble(input);
		}
	}
}
