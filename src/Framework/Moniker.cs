namespace Welririx.Core
{
	using System;

	/// <summary>
	/// A component's name, "Owner.Family.Component" (the family may hold dots, as CDR.Building does),
	/// and the assembly that holds it.
	/// </summary>
	[Serializable]
	public struct Moniker
	{
		public string MonikerName;
		public string AssemblyName;

		/// <summary>The moniker of a type: its full name, with the I of an interface dropped.</summary>
		public static string GetMonikerName(Type type)
		{
			string name = type.Name;
			if (type.IsInterface && name.Length > 1 && name[0] == 'I' && char.IsUpper(name[1])) name = name.Substring(1);
			return type.Namespace + "." + name;
		}

		/// <summary>The owner: the part before the first dot.</summary>
		public static string GetAgencyName(string moniker)
		{
			int first = moniker.IndexOf('.');
			return first < 0 ? moniker : moniker.Substring(0, first);
		}

		/// <summary>The product family: the part between the first and the last dot.</summary>
		public static string GetFamilyName(string moniker)
		{
			int first = moniker.IndexOf('.'), last = moniker.LastIndexOf('.');
			return last <= first ? "" : moniker.Substring(first + 1, last - first - 1);
		}

		/// <summary>The component: the part after the last dot.</summary>
		public static string GetCompName(string moniker)
		{
			return moniker.Substring(moniker.LastIndexOf('.') + 1);
		}
	}

	/// <summary>Conversions that tolerate database values.</summary>
	public static class Converter
	{
		/// <summary>The value as an int; null, DBNull and text that is no number give 0.</summary>
		public static int CastToInt(object value)
		{
			if (value == null || value is DBNull) return 0;
			if (value is IConvertible && !(value is string)) return Convert.ToInt32(value);
			int result;
			return int.TryParse(value.ToString().Trim(), out result) ? result : 0;
		}
	}

	/// <summary>Result codes that components share.</summary>
	public static class ResultCode
	{
		public const long INVALID_PARAMETER = 28011;
	}

	/// <summary>System message codes.</summary>
	public static class newSysMsgs
	{
		public const long E_ILLEGALARG = 28011;
	}

	public static class StringExtensions
	{
		public static bool IsNullOrWhitespace(this string value)
		{
			return string.IsNullOrWhiteSpace(value);
		}
	}
}

namespace Welririx.Core.Business
{
	using System;

	public static class TypeExtensions
	{
		/// <summary>The moniker of a type, as Moniker.GetMonikerName gives it.</summary>
		public static string ToMonikerString(this Type type)
		{
			return Moniker.GetMonikerName(type);
		}
	}
}

namespace Welririx.Core.Collections
{
	using System.Collections.Generic;

	public static class EnumerableExtensions
	{
		/// <summary>The items joined into one string with the separator between them.</summary>
		public static string JoinBy<T>(this IEnumerable<T> items, char separator)
		{
			return string.Join(separator.ToString(), items);
		}
	}
}

namespace Welririx.Core.Expressions
{
	using System;
	using System.Linq.Expressions;

	public static class ExpressionService
	{
		/// <summary>The name of the member that a lambda such as o => o.Member reads.</summary>
		public static string GetMemberAccessName<T, TResult>(Expression<Func<T, TResult>> expression)
		{
			Expression body = expression.Body;
			if (body is UnaryExpression) body = ((UnaryExpression)body).Operand;
			MemberExpression member = body as MemberExpression;
			if (member == null) throw new ArgumentException("The expression reads no member: " + expression);
			return member.Member.Name;
		}
	}
}
