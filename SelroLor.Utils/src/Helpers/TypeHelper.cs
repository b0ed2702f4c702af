/*
 * Classifies a Type as numeric by exact comparison with a fixed set. Float, double and decimal
 * count as decimal numbers; byte (optionally), short through ulong and BigInteger count as whole
 * numbers; DateTime counts as numeric only when asked. Nullable forms such as int?, and sbyte, are
 * not matched.
 */
using System;
using System.Numerics;

namespace SelroLor.Utils.Helpers
{
	public static class TypeHelper
	{
		public static bool IsNumeric(this Type type, bool includeByte = true, bool includeDateTime = false)
		{
			if (includeDateTime && type == typeof(DateTime)) return true;
			if (IsDecimalNumber(type)) return true;

			return IsWholeNumber(type, includeByte);
		}

		public static bool IsDecimalNumber(this Type type)
		{
			if (type == typeof(float)) return true;
			if (type == typeof(double)) return true;
			return type == typeof(decimal);
		}

		public static bool IsWholeNumber(this Type type, bool includeByte = true)
		{
			if (includeByte && type == typeof(byte)) return true;
			if (
				type == typeof(short) || type == typeof(ushort)
				                      || type == typeof(int) || type == typeof(uint)
				                      || type == typeof(long) || type == typeof(ulong)
			) return true;

			return type == typeof(BigInteger);
		}
	}
}
