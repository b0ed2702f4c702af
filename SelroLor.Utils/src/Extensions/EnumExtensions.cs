/*
 * Returns an enum value's DescriptionAttribute text, falling back to ToString when the member has
 * no attribute or the value names no single member, as with undefined numbers or combined flags.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace SelroLor.Utils.Extensions
{
	public static class EnumExtensions
	{
		public static string GetDescription(this Enum en)
		{
			Type type = en.GetType();

			MemberInfo[] memInfo = type.GetMember(en.ToString());

			if (memInfo.Length <= 0) return en.ToString();
			var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attrs.Length > 0 ? ((DescriptionAttribute) attrs[0]).Description : en.ToString();
		}
	}
}
