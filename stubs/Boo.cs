// Stand-in for the Boo.Lang runtime, not that library: only the equality operator that the scripts call.
using System;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		// Two numbers are equal when their values are, whatever their boxed types; anything else by Equals.
		public static bool EqualityOperator (object lhs, object rhs) {
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return object.Equals(lhs, rhs);
		}

		static bool IsNumber (object value) {
			return value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
				|| value is long || value is ulong || value is float || value is double || value is decimal;
		}
	}
}
