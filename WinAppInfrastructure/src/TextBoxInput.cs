/*
 * Pairs text box text with a validity flag. The base constructor calls the virtual
 * ConvertInputToValue, which accepts any text in the base class. The integer, unsigned and double
 * subclasses parse with MyConvert, store the value (0 on failure) and return the inverse of
 * IsCorrupt.
 */
using System.Windows.Forms;

namespace WinAppInfrastructure{
	public class TextBoxInput {
		public TextBoxInput(string input) {
			mText = input;
			mIsValid = ConvertInputToValue(input);
		}

		#region Attributes
		public bool IsValidInput { get { return mIsValid;}}
		public string Text { get { return mText; }}

		private string mText = string.Empty;
		private bool mIsValid = true;
		#endregion

		virtual protected bool ConvertInputToValue(string input) {
			return true;
		}
	}

	public class TextBoxInputInteger : TextBoxInput {
		private int mValue;

		public int Value { get { return mValue; }}

		public TextBoxInputInteger(string input) : base(input) {}

		/// <summary>
		/// This runs from the base constructor, before this class's constructor body, so assigning
		/// mValue in that body would overwrite the parsed value.
		/// </summary>
		override protected bool ConvertInputToValue(string input) {
			MyConvert converter = new MyConvert();
			mValue = converter.StringToInt(input);
			return !converter.IsCorrupt;
		}
	}

	public class TextBoxInputUInt : TextBoxInput {
		private uint mValue;

		public uint Value { get { return mValue; }}

		public TextBoxInputUInt(string input) : base(input) {}

		override protected bool ConvertInputToValue(string input) {
			MyConvert converter = new MyConvert();
			// Example: "-1" overflows ToUInt32, so Value is 0 and IsValidInput is false.
			mValue = converter.StringToUInt(input);
			return !converter.IsCorrupt;
		}
	}

	public class TextBoxInputDouble : TextBoxInput {
		private double mValue;

		public double Value { get { return mValue; }}

		public TextBoxInputDouble(string input) : base(input) {}

		override protected bool ConvertInputToValue(string input) {
			MyConvert converter = new MyConvert();
			mValue = converter.StringToDouble(input);
			return !converter.IsCorrupt;
		}
	}
}
