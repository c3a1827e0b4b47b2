/*
 * Parses strings into numbers and booleans with Convert, giving 0 or false instead of an exception
 * on failure. The static checks return false for null or empty text. The instance converters also
 * record in IsCorrupt whether their latest conversion failed, so callers read IsCorrupt right
 * after each call.
 */
using System;
namespace WinAppInfrastructure{
	public class MyConvert {
		public static bool IsInteger(string strValue) {
			if (strValue != null && strValue != "") {
				try {
					// Convert uses current-culture rules here, so "1.5" fails as a format error
					// and "3000000000" fails as an overflow.
					Convert.ToInt32(strValue);
					return true;
				}
				catch {
					return false;
				}
			}
			return false;
		}

		public static bool IsDouble(string strValue) {
			if (strValue != null && strValue != "") {
				try {
					Convert.ToDouble(strValue);
					return true;
				}
				catch {
					return false;
				}
			}
			return false;
		}

		public double StringToDouble(string strValue) {
			mbIsCorrupt = ! IsDouble(strValue);
			if (mbIsCorrupt)
				return 0;
			else
				return Convert.ToDouble(strValue);
		}

		public int StringToInt(string strValue) {
			if (IsInteger(strValue)) {
				mbIsCorrupt = false;
				return Convert.ToInt32(strValue);
			}
			else {
				mbIsCorrupt = true;
				return 0;
			}
		}

		public uint StringToUInt(string strValue) {
			if (strValue == null || strValue == "") {
				mbIsCorrupt = true;
				return 0;
			}
			try {
				mbIsCorrupt = false;
				return Convert.ToUInt32(strValue);
			}
			catch {
				mbIsCorrupt = true;
				return 0;
			}
		}

		public bool StringToBool(string strValue) {
			if (strValue == null || strValue == "") {
				mbIsCorrupt = true;
				return false;
			}
			try {
				mbIsCorrupt = false;
				return Convert.ToBoolean(strValue);
			}
			catch {
				mbIsCorrupt = true;
				return false;
			}
		}

		public bool IsCorrupt {
			get {return mbIsCorrupt;}
		}

		private bool mbIsCorrupt = false;
	}
}
