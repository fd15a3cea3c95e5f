using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading;
using De.Lantavo.Common.FileSystem;

namespace De.Lantavo.Common
{
	/// <summary>
	/// class for static helper methods that are used throughout the whole solution
	/// </summary>
	public static class LantavoNewToolsPortable
	{
		#region Fields (2)

		public const double UndefinedLengthForRoll = 99999.0; // should be 999.9999 mm but as the value must be smaller then the undefined value it is defined to about 1 km

		/// <summary>
		/// Constant for readable percentage values
		/// </summary>
		public const double HUNDRED = 100.0;

		/// <summary>
		/// The gamma value used for printer's internal nonlinear transfer.
		/// </summary>
		private const double GAMMA = 5.0;

		#endregion Fields (2)

		#region Methods

		#region Reflection

		#region Helper

		/// <summary>
		/// Returns a string representing an instance.
		/// </summary>
		/// <param name="instance">Specifies an instance.</param>
		/// <returns>Returns a string representation.</returns>
		public static string GetRepresentation(object instance)
		{
			return instance?.ToString() ?? "null";
		}

		/// <summary>
		/// Returns a string representing the type of an instance.
		/// </summary>
		/// <param name="instance">Specifies an instance.</param>
		/// <returns>Returns a string representation of the type.</returns>
		public static string GetTypeRepresentation(object instance)
		{
			return (instance == null) ? "Null" : instance.GetType().ToString();
		}

		/// <summary>
		/// Returns the declared name of the type of an instance.
		/// </summary>
		/// <param name="instance">Specifies an instance.</param>
		/// <returns>Returns the declared name of the type of the specified instance.</returns>
		public static string GetTypeName(object instance)
		{
			return (instance == null) ? "Null" : instance.GetType().Name;
		}

		/// <summary>
		/// Returns the type of an instance.
		/// </summary>
		/// <param name="instance">Specifies an instance.</param>
		/// <returns>Returns the type of the specified instance.</returns>
		public static Type GetType(object instance)
		{
			return (instance == null) ? null : instance.GetType();
		}

		/// <summary>
		/// Returns a value indicating whether the type inherits the specified type or implements the specified interface.
		/// </summary>
		/// <param name="type">Specifies the type to get to know whether it inherits the specified type or implements the specified interface.</param>
		/// <param name="name">Specifies the name of the type to check.</param>
		/// <returns>Returns a value indicating whether the type inherits the specified type or implements the specified interface.</returns>
		public static bool ReflectionIsType(Type type, string name)
		{
			return
				ReflectionInheritsType(type, /*includeSelf:*/ true, name) ||
				ReflectionImplementsInterface(type, /*includeSelf:*/ true, name);
		}

		/// <summary>
		/// Returns a value indicating whether the type inherits the specified type.
		/// </summary>
		/// <param name="type">Specifies the type to get to know whether it inherits the specified type.</param>
		/// <param name="includeSelf">Specifies whether to check the type.</param>
		/// <param name="name">Specifies the name of the type to check.</param>
		/// <returns>Returns a value indicating whether the type inherits the specified type.</returns>
		public static bool ReflectionInheritsType(Type type, bool includeSelf, string name)
		{
			return ReflectionGetInheritedTypes(type, includeSelf).Any(x => x.Name == name);
		}

		/// <summary>
		/// Returns the inherited types.
		/// </summary>
		/// <param name="type">Specifies the type to get to know the inherited types.</param>
		/// <param name="includeSelf">Specifies whether to include the type.</param>
		/// <returns>Returns the inherited types.</returns>
		public static IEnumerable<Type> ReflectionGetInheritedTypes(Type type, bool includeSelf)
		{
			List<Type> inheritedTypes = new List<Type>();

			if (type != null)
			{
				TypeInfo typeInfo = type.GetTypeInfo();
				if (includeSelf && !typeInfo.IsInterface)
				{
					inheritedTypes.Add(type);
				}

				Type baseType = typeInfo.BaseType;
				while (baseType != null)
				{
					TypeInfo baseTypeInfo = baseType.GetTypeInfo();
					inheritedTypes.Add(baseType);

					baseType = baseTypeInfo.BaseType;
				}
			}

			return inheritedTypes.Distinct();
		}

		/// <summary>
		/// Returns a value indicating whether the type implements the specified interface.
		/// </summary>
		/// <param name="type">Specifies the type to get to know whether it implements the specified interface.</param>
		/// <param name="includeSelf">Specifies whether to check the type.</param>
		/// <param name="name">Specifies the name of the type to check.</param>
		/// <returns>Returns a value indicating whether the type implements the specified interface.</returns>
		public static bool ReflectionImplementsInterface(Type type, bool includeSelf, string name)
		{
			return ReflectionGetImplementedInterfaces(type, includeSelf).Any(x => x.Name == name);
		}

		/// <summary>
		/// Returns the implemented interfaces.
		/// </summary>
		/// <param name="type">Specifies the type to get to know the implemented interfaces.</param>
		/// <param name="includeSelf">Specifies whether to include the type.</param>
		/// <returns>Returns the implemented interfaces.</returns>
		public static IEnumerable<Type> ReflectionGetImplementedInterfaces(Type type, bool includeSelf)
		{
			List<Type> implementedInterfaces = new List<Type>();

			if (type != null)
			{
				TypeInfo typeInfo = type.GetTypeInfo();
				if (includeSelf && typeInfo.IsInterface)
				{
					implementedInterfaces.Add(type);
				}

				implementedInterfaces.AddRange(typeInfo.ImplementedInterfaces);
			}

			return implementedInterfaces.Distinct();
		}

		/// <summary>
		/// Tries to determine a value by traversing along the given path.
		/// </summary>
		/// <param name="instance">Specifies the instance at which to start traversing along the given path.</param>
		/// <param name="path">Specifies the path to traverse along.</param>
		/// <param name="value">Returns the value of the member at the end of the specified path.</param>
		/// <returns>Returns a value indicating whether the method succeeded.</returns>
		public static bool ReflectionTryGetValueObject(object instance, string path, out object value)
		{
			IEnumerable<string> tokens = (path ?? string.Empty).Split('.').Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim());

			Type type;
			PropertyInfo propertyInfo;
			FieldInfo fieldInfo;

			object currentValue = instance;
			bool succeeded = true;

			foreach (string token in tokens)
			{
				if (currentValue != null)
				{
					type = currentValue.GetType();

					propertyInfo = ReflectionGetPropertyInfo(type, token);
					if (propertyInfo != null)
					{
						currentValue = propertyInfo.GetValue(currentValue);
					}
					else
					{
						fieldInfo = ReflectionGetFieldInfo(type, token);
						if (fieldInfo != null)
						{
							currentValue = fieldInfo.GetValue(currentValue);
						}
						else
						{
							succeeded = false;
							break;
						}
					}
				}
				else
				{
					succeeded = false;
					break;
				}
			}

			value = succeeded ? currentValue : null;
			return succeeded;
		}

		/// <summary>
		/// Tries to determine a value of the specified type by traversing along the given path.
		/// </summary>
		/// <typeparam name="TValue">Specifies the type of the value to get.</typeparam>
		/// <param name="instance">Specifies the instance at which to start traversing along the given path.</param>
		/// <param name="path">Specifies the path to traverse along.</param>
		/// <param name="value">Returns the value of the member at the end of the specified path.</param>
		/// <returns>Returns a value indicating whether the method succeeded.</returns>
		public static bool ReflectionTryGetValue<TValue>(object instance, string path, out TValue value)
		{
			bool succeeded;
			object valueObject;

			succeeded = ReflectionTryGetValueObject(instance, path, out valueObject) && (valueObject is TValue);
			value = succeeded ? (TValue)valueObject : default(TValue);

			return succeeded;
		}

		/// <summary>
		/// Returns a value by traversing along the given path.
		/// </summary>
		/// <param name="instance">Specifies the instance at which to start traversing along the given path.</param>
		/// <param name="path">Specifies the path to traverse along.</param>
		/// <returns>Returns a value determined by traversing along the given path.</returns>
		public static object ReflectionGetValueObject(object instance, string path)
		{
			object value;
			ReflectionTryGetValueObject(instance, path, out value);
			return value;
		}

		/// <summary>
		/// Returns a value of the specified by traversing along the given path.
		/// </summary>
		/// <typeparam name="TValue">Specifies the type of the value to return.</typeparam>
		/// <param name="instance">Specifies the instance at which to start traversing along the given path.</param>
		/// <param name="path">Specifies the path to traverse along.</param>
		/// <returns>Returns a value of the specified type determined by traversing along the given path.</returns>
		public static TValue ReflectionGetValue<TValue>(object instance, string path)
		{
			TValue value;
			ReflectionTryGetValue(instance, path, out value);
			return value;
		}

		#endregion Helper

		#region Fields

		/// <summary>
		/// Returns the declared field with the specified name.
		/// </summary>
		/// <param name="type">Specifies the type to get the field from.</param>
		/// <param name="name">Specifies the name of the field to get.</param>
		/// <returns>Returns the declared field with the specified name.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
		public static FieldInfo ReflectionGetFieldInfo(Type type, string name)
		{
			return ReflectionGetFieldInfos(type).FirstOrDefault(x => x.Name == name);
		}

		/// <summary>
		/// Returns the declared fields.
		/// </summary>
		/// <param name="type">Specifies the type to get the fields from.</param>
		/// <returns>Returns the declared fields.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
		public static IEnumerable<FieldInfo> ReflectionGetFieldInfos(Type type)
		{
			return DoReflectionGetMemberInfos(type, t => t.GetTypeInfo().DeclaredFields);
		}

		#endregion Fields

		#region Properties

		/// <summary>
		/// Returns the declared property with the specified name.
		/// </summary>
		/// <param name="type">Specifies the type to get the property from.</param>
		/// <param name="name">Specifies the name of the property to get.</param>
		/// <returns>Returns the declared property with the specified name.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
		public static PropertyInfo ReflectionGetPropertyInfo(Type type, string name)
		{
			return ReflectionGetPropertyInfos(type).FirstOrDefault(x => x.Name == name);
		}

		/// <summary>
		/// Returns the declared properties.
		/// </summary>
		/// <param name="type">Specifies the type to get the properties from.</param>
		/// <returns>Returns the declared properties.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is null.</exception>
		public static IEnumerable<PropertyInfo> ReflectionGetPropertyInfos(Type type)
		{
			return DoReflectionGetMemberInfos(type, t => t.GetTypeInfo().DeclaredProperties);
		}

		#endregion Properties

		/// <summary>
		/// Helper to get declared (implemented) member infos.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the member infos.</typeparam>
		/// <param name="type">Specifies the type to get the member infos from.</param>
		/// <param name="getMemberInfos">A callback that should return the member infos for a given type.</param>
		/// <returns>Returns the member infos for the specified type.</returns>
		private static IEnumerable<T> DoReflectionGetMemberInfos<T>(Type type, Func<Type, IEnumerable<T>> getMemberInfos) where T : MemberInfo
		{
			return (type.GetTypeInfo().IsInterface ? ReflectionGetImplementedInterfaces(type, /*includeSelf*/ true) : ReflectionGetInheritedTypes(type, /*includeSelf*/ true)).SelectMany(t => getMemberInfos(t)).Distinct();
		}

		/// <summary>
		/// Extension method for MemberInfo to find if specified attribute has been defined.
		/// </summary>
		/// <typeparam name="TAttribute">Specifies the type of the attribute.</typeparam>
		/// <param name="memberInfo">Specifies the type to check.</param>
		/// <returns><c>true</c> if the attribute has been defined; otherwise <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="memberInfo"/> is <c>null</c>.</exception>
		public static bool HasAttribute<TAttribute>(this MemberInfo memberInfo) where TAttribute : Attribute
		{
			if (memberInfo == null)
			{
				throw new ArgumentNullException("memberInfo");
			}

			return memberInfo.GetCustomAttributes(typeof(TAttribute), false).Any<object>();
		}

		/// <summary>
		/// Returns the first defined custom attribute on the specified <see cref="MemberInfo"/> of the given type.
		/// </summary>
		/// <typeparam name="TAttribute">Specifies the type of the attribute.</typeparam>
		/// <param name="memberInfo">Specifies the type to check.</param>
		/// <returns>Returns the first attribute of the given type. If there is no attribute of that type, <c>null</c> is returned.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="memberInfo"/> is <c>null</c>.</exception>
		public static TAttribute GetFirstAttribute<TAttribute>(this MemberInfo memberInfo) where TAttribute : Attribute
		{
			if (memberInfo == null)
			{
				throw new ArgumentNullException("memberInfo");
			}

			return memberInfo.GetCustomAttributes(typeof(TAttribute), false).FirstOrDefault() as TAttribute;
		}

		/// <summary>
		/// Returns the custom attributes of the specified type.
		/// </summary>
		/// <typeparam name="TAttribute">Specifies the attribute type to get.</typeparam>
		/// <param name="memberInfo">Specifies the type to get the attributes from.</param>
		/// <returns>Returns the custom attributes of the specified type.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="memberInfo"/> is null.</exception>
		public static TAttribute[] GetAttributes<TAttribute>(this MemberInfo memberInfo) where TAttribute : Attribute
		{
			if (memberInfo == null)
			{
				throw new ArgumentNullException("memberInfo");
			}

			return memberInfo.GetCustomAttributes(typeof(TAttribute), false).OfType<TAttribute>().ToArray();
		}

		/// <summary>
		/// Returns the member name of a specified expression.
		/// </summary>
		/// <typeparam name="TMember">Specifies the type of the member that is specified by the expression.</typeparam>
		/// <param name="expression">Specifies the expression referring to a member whose name is to be returned.</param>
		/// <returns>Returns the name of the member that is specified by the expression.</returns>
		public static string GetMemberName<TMember>(Expression<Func<TMember>> expression)
		{
			return GetMemberNameInExpressionBody(expression);
		}

		/// <summary>
		/// Returns the member name of a specified expression.
		/// </summary>
		/// <typeparam name="TOwner">Specifies the type of the owner that hosts the member specified by the expression.</typeparam>
		/// <typeparam name="TMember">Specifies the type of the member that is specified by the expression.</typeparam>
		/// <param name="expression">Specifies the expression referring to a member whose name is to be returned.</param>
		/// <returns>Returns the name of the member that is specified by the expression.</returns>
		public static string GetMemberName<TOwner, TMember>(Expression<Func<TOwner, TMember>> expression)
		{
			return GetMemberNameInExpressionBody(expression);
		}

		/// <summary>
		/// Returns the member name of a specified expression.
		/// </summary>
		/// <typeparam name="TOwner">Specifies the type of the owner that hosts the member specified by the expression.</typeparam>
		/// <typeparam name="TMember">Specifies the type of the member that is specified by the expression.</typeparam>
		/// <param name="instance">Specifies the instance of the owner that hosts the member specified by the expression.</param>
		/// <param name="expression">Specifies the expression referring to a member whose name is to be returned.</param>
		/// <returns>Returns the name of the member that is specified by the expression.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="instance"/> is null.</exception>
		public static string GetMemberName<TOwner, TMember>(this TOwner instance, Expression<Func<TOwner, TMember>> expression)
		{
			if (instance == null)
			{
				throw new ArgumentNullException("instance");
			}

			return GetMemberNameInExpressionBody(expression);
		}

		/// <summary>
		/// Returns the member name and the value of a specified expression.
		/// </summary>
		/// <typeparam name="TMember">Specifies the type of the member that is specified by the expression.</typeparam>
		/// <param name="expression">Specifies the expression referring to a member whose name is to be returned.</param>
		/// <returns>Returns the name of the member that is specified by the expression.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="expression"/> is null.</exception>
		public static string GetMemberNameAndValue<TMember>(Expression<Func<TMember>> expression)
		{
			if (expression == null)
			{
				throw new ArgumentNullException("expression");
			}

			return GetMemberNameInExpressionBodyAndValue(expression, expression.Compile().Invoke());
		}

		/// <summary>
		/// Returns the member name and the value of a specified expression.
		/// </summary>
		/// <typeparam name="TOwner">Specifies the type of the owner that hosts the member specified by the expression.</typeparam>
		/// <typeparam name="TMember">Specifies the type of the member that is specified by the expression.</typeparam>
		/// <param name="instance">Specifies the instance of the owner that hosts the member specified by the expression.</param>
		/// <param name="expression">Specifies the expression referring to a member whose name is to be returned.</param>
		/// <returns>Returns the name of the member that is specified by the expression.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="instance"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="expression"/> is null.</exception>
		public static string GetMemberNameAndValue<TOwner, TMember>(this TOwner instance, Expression<Func<TOwner, TMember>> expression)
		{
			if (instance == null)
			{
				throw new ArgumentNullException("instance");
			}
			if (expression == null)
			{
				throw new ArgumentNullException("expression");
			}

			return GetMemberNameInExpressionBodyAndValue<TMember>(expression, expression.Compile().Invoke(instance));
		}

		/// <summary>
		/// Returns the member name and the member's value of a specified expression.
		/// </summary>
		/// <typeparam name="TMember">Specifies the type of the member that is specified by the expression.</typeparam>
		/// <param name="expression">Specifies the expression referring to a member whose name is to be returned.</param>
		/// <param name="value">Specifies the value of the member specified by the expression.</param>
		/// <returns>Returns the name of the member that is specified by the expression.</returns>
		private static string GetMemberNameInExpressionBodyAndValue<TMember>(LambdaExpression expression, TMember value)
		{
			return GetMemberNameInExpressionBody(expression) + "='" + value + "'";
		}

		/// <summary>
		/// Returns the member name of a specified expression.
		/// </summary>
		/// <param name="expression">Specifies the expression referring to a member whose name is to be returned.</param>
		/// <returns>Returns the name of the member that is specified by the expression.</returns>
		private static string GetMemberNameInExpressionBody(LambdaExpression expression)
		{
			if (expression == null)
			{
				throw new ArgumentNullException("expression");
			}
			MemberExpression memberExpression;
			if ((memberExpression = expression.Body as MemberExpression) != null)
			{
				// normal property or instance field acces, e.g. '() => Error'
				return memberExpression.Member.Name;
			}
			MethodCallExpression methodCallExpression;
			if ((methodCallExpression = expression.Body as MethodCallExpression) != null)
			{
				// (extension) method acces, e.g. '() => GetMemberName(() => Error)'
				return methodCallExpression.Method.Name;
			}
			throw new ArgumentException(ExceptionFormat("The body of '{0}' is not a MemberExpression or MethodCallExpression.", "expression"), "expression");
		}

		public static string ExceptionFormat(this string format, params object[] args)
		{
			return GuardedFormat(CultureInfo.InvariantCulture, format, args);
		}

		/// <summary>
		/// Uses string.Format but guards against errors in the variable formatting sequence. Returns a best effort composite of the string in those circumstances.
		/// </summary>
		/// <param name="provider">The Effective Format provider.</param>
		/// <param name="format">The format specification.</param>
		/// <param name="args">The arguments for the format.</param>
		/// <returns>The string.</returns>
		public static string GuardedFormat(IFormatProvider? provider, string format, params object[] args)
		{
			try
			{
				return String.Format(provider, format, args);
			}
			catch (ArgumentNullException ex)
			{
				return InvalidFormat(ex, provider, format, args);
			}
			catch (FormatException ex)
			{
				return InvalidFormat(ex, provider, format, args);
			}
		}

		/// <summary>
		/// Called from the <see cref="GuardedFormat"/> method when an exception is detected in the string.format statement.
		/// </summary>
		/// <param name="ex">The exception.</param>
		/// <param name="provider">The effective format provider.</param>
		/// <param name="format">The format specification.</param>
		/// <param name="args">The format arguments.</param>
		/// <returns>An approximate reconstruction of the string.</returns>
		private static string InvalidFormat(Exception? ex, IFormatProvider? provider, string format, object[] args)
		{
			if (ex != null)
			{
				LantavoTracer.TraceError("InvalidFormatException: {0}", ex.MessageAndType());
			}

			args ??= new object?[1];

			// Examples:       // "I am a {0} and people call me lantavo"   // 'a', "Error", (char)65
			object?[] o = new object?[1 + args.Length];                 // "", "a", "Error", (char)65

			o[0] = format ?? String.Empty;                                          //        // "{0}", "\"{0}\"", "\"{1}\"", "{2}"
			Array.Copy(args, 0, o, 1, args.Length);                                 //        // "{0}", "a", "Error", (char)65

			string s = String.Empty;
			s += "Invalid Format(";
			for (int i = 0; i < o.Length; i++)
			{
				s += (i > 0) ? ", " : "";
				s += o[i] is string ? "\"{" + i + "}\"" : "{" + i + "}";
			}

			s += ")";

			return String.Format(provider, s, o);
		}

		/// <summary>
		/// Uses string.Format with CultureInfo.InvariantCulture but guards against errors in the variable formatting sequence. See <see cref="GuardedFormat"/>.
		/// </summary>
		/// <param name="format">The format specification.</param>
		/// <param name="args">The arguments for the format.</param>
		/// <returns>The string.</returns>
		public static string InvariantGuardedFormat(string format, params object[] args)
		{
			return GuardedFormat(CultureInfo.InvariantCulture, format, args);
		}

		/// <summary>
		/// Formats the parameters using the invariant culture. Does not trap any exceptions.
		/// </summary>
		/// <param name="format">The format of the output.</param>
		/// <param name="args">The other parameters (if any, can be null).</param>
		/// <returns>The formatted string.</returns>
		public static string InvariantFormat(string format, params object[] args)
		{
			return String.Format(CultureInfo.InvariantCulture, format, args);
		}

		/// <summary>
		/// Flat lines the specified current.
		/// </summary>
		/// <param name="current">The current.</param>
		/// <returns>the flat lined string.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="current"/> is null.</exception>
		public static string FlatLine(this string current)
		{
			if (current == null)
			{
				throw new ArgumentNullException("current");
			}

			return current.FlatLine(true, true);
		}

		/// <summary>
		/// Flat lines the specified current.
		/// </summary>
		/// <param name="current">The current.</param>
		/// <param name="removeEmptyLines">A value indicating whether or not to remove empty lines from the result.</param>
		/// <param name="removeWhiteSpaces">A value indicating whether or not to remove whitespace characters.</param>
		/// <returns>the flat lined string</returns>
		/// <exception cref="ArgumentNullException"><paramref name="current"/> is null.</exception>
		public static string FlatLine(this string current, bool removeEmptyLines, bool removeWhiteSpaces)
		{
			if (current == null)
			{
				throw new ArgumentNullException("current");
			}

			// split the given string into lines
			string[] lines = current.SplitLines(removeEmptyLines);

			// remove whitespaces
			if (removeWhiteSpaces)
			{
				lines = lines.Select(l => l.Trim()).ToArray();
			}

			// concat all lines to a flatlined string
			return String.Join(" ", lines);
		}

		/// <summary>
		/// Splits a string into an array of lines.
		/// </summary>
		/// <param name="current">Specifies the string to split.</param>
		/// <returns>Returns an an array of lines.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="current"/> is null.</exception>
		public static string[] SplitLines(this string current)
		{
			if (current == null)
			{
				throw new ArgumentNullException("current");
			}

			return current.SplitLines(false);
		}

		/// <summary>
		/// Splits a string into an array of lines.
		/// </summary>
		/// <param name="current">Specifies the string to split.</param>
		/// <param name="removeEmptyLines">Specifies if empty lines should be removed.</param>
		/// <returns>Returns an an array of lines.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="current"/> is null.</exception>
		public static string[] SplitLines(this string current, bool removeEmptyLines)
		{
			if (current == null)
			{
				throw new ArgumentNullException("current");
			}

			// for all environments the linebreak stringss system specific "\r\n" are added (Windows: '\r\n', Unix: '\n', orMac :'\r')
			return current.Split(LineBreakStringsArray, removeEmptyLines ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
		}

		/// <summary>
		/// Replaces a part of a string by a replacement string and composes the result corrctly intending the case that
		/// the replaced part is empty as well as the replacing part.
		/// </summary>
		/// <param name="baseText">Represents the string to be corrected.</param>
		/// <param name="insertingText">Represents the replacements string.</param>
		/// <param name="selectionStartIndex">
		/// Represents the starting index for replacing the base string by the given replacements
		/// string.
		/// </param>
		/// <param name="selectionLength">Represents the length for replacing the base string by the given replacements string.</param>
		/// <returns>Returns a valid string where the base string has replaced by the replacement string.</returns>
		public static string? ReplaceString(string baseText, string? insertingText, ref int selectionStartIndex, ref int selectionLength)
		{
			string? returnValue;
			if ((string.IsNullOrWhiteSpace(insertingText) == false) && (baseText != null))
			{
				int savedSelectionStartIndex = selectionStartIndex;
				int selectionEndIndex = selectionStartIndex + selectionLength;
				string startingText = baseText.Substring(0, selectionStartIndex);
				string deleteText = baseText.Substring(selectionStartIndex, selectionLength);
				string endingText = baseText.Substring(selectionEndIndex, baseText.Length - selectionEndIndex);
				returnValue = StringComposer(startingText, deleteText, ref insertingText, endingText);
				selectionStartIndex = savedSelectionStartIndex + insertingText!.Length;
				selectionLength = 0;
			}
			else
			{
				returnValue = baseText;
			}

			return returnValue;
		}

		/// <summary>
		/// Creates a string from the three parts caring about the spaces.
		/// </summary>
		/// <param name="startingText">Represents the part that should be at the first part of the new string.</param>
		/// <param name="deletingText">Represents the selected part that will be removed.</param>
		/// <param name="insertingText">
		/// Represents the replacement for the selected part, that will appears at the position of the
		/// removed, selected part.
		/// </param>
		/// <param name="endingText">Represents the part that should be at the end of the new string.</param>
		/// <returns>Returns a string which is composed from the three given strings.</returns>
		public static string? StringComposer(string? startingText, string? deletingText, ref string? insertingText, string? endingText)
		{
			string? returnValue;
			if ((startingText != null) && (deletingText != null) && (insertingText != null)
					&& (endingText != null))
			{
				if ((startingText.Length > 0) && (startingText.EndsWith(" ", StringComparison.OrdinalIgnoreCase) == false)
						&& (startingText.EndsWith("\r\n", StringComparison.OrdinalIgnoreCase) == false))
				{
					insertingText = " " + insertingText;
				}

				if (((deletingText.Length > 0) && deletingText.EndsWith(" ", StringComparison.OrdinalIgnoreCase))
						|| ((endingText.Length > 0) && (endingText.StartsWith(" ", StringComparison.OrdinalIgnoreCase) == false)))
				{
					insertingText = insertingText + " ";
				}

				returnValue = startingText + insertingText + endingText;
			}
			else
			{
				returnValue = null;
			}

			return returnValue;
		}

		/// <summary>
		/// Replaces a substring in a string with a replacement string 'globally' at all occurs of the substring.
		/// </summary>
		/// <param name="baseText">The string for which the substring should be replaced.</param>
		/// <param name="replacingText">The substring that should be replaced in the base string.</param>
		/// <param name="insertingText">The string which replaces the specified substring in the base string.</param>
		/// <returns>Returns the base string where the substring has been replaced by the insertion String.</returns>
		public static string ReplaceString(string baseText, string replacingText, string insertingText)
		{
			string text = baseText;
			if ((string.IsNullOrWhiteSpace(baseText) == false) && (String.IsNullOrEmpty(replacingText) == false) && (insertingText != null))
			{
				int textLength = replacingText.Length;
				int searchIndex = 0;
				int replaceIndex;
				while ((replaceIndex = text.IndexOf(replacingText, searchIndex, StringComparison.OrdinalIgnoreCase)) != -1)
				{
					int endIndezx = replaceIndex + textLength;
					string startingText = text.Substring(0, replaceIndex);
					string searchedText = text.Substring(replaceIndex, textLength);
					string endingText = text.Substring(endIndezx, text.Length - endIndezx);
					string insertionString = insertingText;
					text = LantavoNewToolsPortable.StringComposer(startingText, searchedText, ref insertionString, endingText)!;
					searchIndex = text.Length - endingText.Length;
				}
			}

			return text;
		}

		#endregion Reflection

		#region Events

		/// <summary>
		/// Raises the specified event.
		/// </summary>
		/// <param name="handler">Specifies the event handler to raise the event.</param>
		/// <param name="sender">Specifies the sender of the event.</param>
		/// <param name="e">Specifies event data identifying the event.</param>
		public static void Raise(this EventHandler? handler, object sender, EventArgs e)
		{
			try
			{
				if (handler != null)
				{
					handler.Invoke(sender, e);
				}
			}
			catch (Exception ex)
			{
				HandleExceptionInRaise(ex, 1);
			}
		}

		/// <summary>
		/// Raises the specified event.
		/// </summary>
		/// <typeparam name="TEventArgs">Specifies the type of the event data.</typeparam>
		/// <param name="handler">Specifies the event handler to raise the event.</param>
		/// <param name="sender">Specifies the sender of the event.</param>
		/// <param name="e">Specifies event data identifying the event.</param>
		public static void Raise<TEventArgs>(this EventHandler<TEventArgs>? handler, object sender, TEventArgs e) where TEventArgs : EventArgs
		{
			try
			{
				if (handler != null)
				{
					handler.Invoke(sender, e);
				}
			}
			catch (Exception ex)
			{
				HandleExceptionInRaise(ex, 1);
			}
		}

		/// <summary>
		/// Raises the specified event.
		/// </summary>
		/// <param name="handler">Specifies the event handler to raise the event.</param>
		/// <param name="sender">Specifies the sender of the event.</param>
		/// <param name="e">Specifies event data identifying the event.</param>
		public static void Raise(this PropertyChangedEventHandler? handler, object sender, PropertyChangedEventArgs e)
		{
			try
			{
				if (handler != null)
				{
					handler.Invoke(sender, e);
				}
			}
			catch (Exception ex)
			{
				HandleExceptionInRaise(ex, 1);
			}
		}

		/// <summary>
		/// Raises the specified event.
		/// </summary>
		/// <param name="handler">Specifies the event handler to raise the event.</param>
		/// <param name="sender">Specifies the sender of the event.</param>
		/// <param name="e">Specifies event data identifying the event.</param>
		public static void Raise(this NotifyCollectionChangedEventHandler? handler, object sender, NotifyCollectionChangedEventArgs e)
		{
			try
			{
				if (handler != null)
				{
					handler.Invoke(sender, e);
				}
			}
			catch (Exception ex)
			{
				HandleExceptionInRaise(ex, 1);
			}
		}

		private static void HandleExceptionInRaise(Exception ex, short skipFrames)
		{
			LantavoTracer.Trace(skipFrames, LantavoTraceLevels.Exception, "An event handler threw an exception (Potential subsequent event handlers were not executed!):");
			LantavoTracer.TraceException(ex);
		}

		#endregion Events

		#region Type Conversion

		/// <summary>
		/// Tries to cast the given value from the first to the second type.
		/// </summary>
		/// <typeparam name="TIn">The type of the value object to cast to the specified second type.</typeparam>
		/// <typeparam name="TOut">The type to cast to from the type of the given value object.</typeparam>
		/// <param name="value">The value object to cast to the specified second type.</param>
		/// <param name="result">The casting result value of the specified second type.</param>
		/// <returns>Returns <c>true</c> if the cast operation was successful, <c>false</c> otherwise.</returns>
		public static bool TryCast<TIn, TOut>(TIn value, out TOut? result)
		{
			if (value is IConvertible && TryChangeType<TIn, TOut>(value, out result))
			{
				return true;
			}
			try
			{
				result = (TOut)(object?)value;
				return true;
			}
			catch (NullReferenceException)
			{
				// ok
			}
			catch (InvalidCastException)
			{
				// ok
			}

			result = default(TOut);
			return false;
		}

		/// <summary>
		/// Tries to convert the given value from the first to the second type.
		/// </summary>
		/// <typeparam name="TIn">The type of the value object to convert to the specified second type.</typeparam>
		/// <typeparam name="TOut">The type to convert to from the type of the given value object.</typeparam>
		/// <param name="value">The value object to convert to the specified second type.</param>
		/// <param name="result">The conversion result value of the specified second type.</param>
		/// <returns>Returns <c>true</c> if the conversion was successful, <c>false</c> otherwise.</returns>
		public static bool TryChangeType<TIn, TOut>(TIn? value, out TOut? result)
		{
			Exception? exception = null;

			try
			{
				result = (TOut?)System.Convert.ChangeType(value, typeof(TOut), CultureInfo.InvariantCulture);
				return true;
			}
			catch (InvalidCastException ex)
			{
				exception = ex;
			}
			catch (FormatException ex)
			{
				exception = ex;
			}
			catch (OverflowException ex)
			{
				exception = ex;
			}

			if (exception != null)
			{
				LantavoTracer.TraceWarning("{1}->{2}: {0}", exception.MessageAndType(), (value != null) ? value.GetType().Name : typeof(TIn).Name, typeof(TOut).Name);
			}

			result = default(TOut);
			return false;
		}

		#endregion Type Conversion

		#region Angle Computation

		/// <summary>
		/// Adds another rotation to the current rotation.
		/// </summary>
		/// <param name="rotation">Specifies the rotation.</param>
		/// <param name="summand">Specifies the rotation to add.</param>
		/// <returns>Returns the rotation representing the sum.</returns>
		public static LantavoRotation Plus(this LantavoRotation rotation, LantavoRotation summand)
		{
			return rotation.Plus(summand, /*strict*/ true);
		}

		/// <summary>
		/// Adds another rotation to the current rotation.
		/// </summary>
		/// <param name="rotation">Specifies the rotation.</param>
		/// <param name="summand">Specifies the rotation to add.</param>
		/// <param name="strict">Specifies whether to throw exceptions for undefined rotations.</param>
		/// <returns>Returns the rotation representing the sum.</returns>
		public static LantavoRotation Plus(this LantavoRotation rotation, LantavoRotation summand, bool strict)
		{
			return AngleToRotation((double)(rotation.ToAngle(strict) + summand.ToAngle(strict)));
		}

		/// <summary>
		/// Subtracts another rotation from the current rotation.
		/// </summary>
		/// <param name="rotation">Specifies the rotation.</param>
		/// <param name="subtrahend">Specifies the rotation to subtract.</param>
		/// <returns>Returns the rotation representing the sum.</returns>
		public static LantavoRotation Minus(this LantavoRotation rotation, LantavoRotation subtrahend)
		{
			return rotation.Minus(subtrahend, /*strict*/ true);
		}

		/// <summary>
		/// Subtracts another rotation from the current rotation.
		/// </summary>
		/// <param name="rotation">Specifies the rotation.</param>
		/// <param name="subtrahend">Specifies the rotation to subtract.</param>
		/// <param name="strict">Specifies whether to throw exceptions for undefined rotations.</param>
		/// <returns>Returns the rotation representing the sum.</returns>
		public static LantavoRotation Minus(this LantavoRotation rotation, LantavoRotation subtrahend, bool strict)
		{
			return AngleToRotation(rotation.ToAngle(strict) - subtrahend.ToAngle(strict));
		}

		/// <summary>
		/// Returns an angle representing a rotation.
		/// </summary>
		/// <param name="rotation">Specifies the rotation.</param>
		/// <returns>Returns the angle.</returns>
		/// <exception cref="ArgumentException"><paramref name="rotation"/> is indefinite.</exception>
		public static int ToAngle(this LantavoRotation rotation)
		{
			return rotation.ToAngle(true);
		}

		/// <summary>
		/// Returns an angle representing a rotation.
		/// </summary>
		/// <param name="rotation">Specifies the rotation.</param>
		/// <param name="strict">Specifies whether to throw a exceptions if a rotation is undefined.</param>
		/// <returns>Returns the angle.</returns>
		/// <exception cref="ArgumentException"><paramref name="rotation"/> is indefinite.</exception>
		public static int ToAngle(this LantavoRotation rotation, bool strict)
		{
			switch (rotation)
			{
				case LantavoRotation.RotateNo:
				case LantavoRotation.Automatic:
					return 0;

				case LantavoRotation.Rotate90:
					return 90;

				case LantavoRotation.Rotate180:
					return 180;

				case LantavoRotation.Rotate270:
					return 270;

				default:
					if (strict)
					{
						throw new ArgumentException(LantavoNewToolsPortable.ExceptionFormat("Rotation {0} is indefinite.", rotation), "rotation");
					}
					return 0;
			}
		}

		/// <summary>
		/// Returns a rotation representing an angle.
		/// </summary>
		/// <param name="angle">Specifies the angle.</param>
		/// <returns>Returns the rotation.</returns>
		/// <exception cref="ArgumentException"><paramref name="angle"/> is indefinite.</exception>
		public static LantavoRotation AngleToRotation(double angle)
		{
			return AngleToRotation(angle, /*strict*/ true);
		}

		/// <summary>
		/// Returns a rotation representing an angle.
		/// </summary>
		/// <param name="angle">Specifies the angle.</param>
		/// <param name="strict">Specifies whether to throw exceptions for inaccurate angles.</param>
		/// <returns>Returns the rotation.</returns>
		/// <exception cref="ArgumentException"><paramref name="angle"/> is indefinite.</exception>
		public static LantavoRotation AngleToRotation(double angle, bool strict)
		{
			LantavoRotation rotation;
			double normalizedAngle = NormalizeAngle(angle);

			if (normalizedAngle < 45)
			{
				rotation = LantavoRotation.RotateNo;
			}
			else if (normalizedAngle < 135)
			{
				rotation = LantavoRotation.Rotate90;
			}
			else if (normalizedAngle < 225)
			{
				rotation = LantavoRotation.Rotate180;
			}
			else if (normalizedAngle < 315)
			{
				rotation = LantavoRotation.Rotate270;
			}
			else
			{
				rotation = LantavoRotation.RotateNo; // near 360 degrees it is no rotation
			}

			double angle2 = rotation.ToAngle();
			if (strict && (normalizedAngle != angle2))
			{
				throw new ArgumentException(LantavoNewToolsPortable.ExceptionFormat("Angle {0} is indefinite.", angle), "angle");
			}

			return rotation;
		}

		/// <summary>
		/// Returns an angle normalized to the range of 0..360.
		/// </summary>
		/// <param name="angle">Specifies the angle.</param>
		/// <returns>Returns the normalized angle.</returns>
		public static double NormalizeAngle(double angle)
		{
			double modulo = angle % 360.0;
			return (modulo >= 0.0) ? modulo : (modulo + 360.0);
		}

		#endregion Angle Computation

		#region Dictionaries

		/// <summary>
		/// Tries to get the first key whose value equals the specified one.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to get the key from.</param>
		/// <param name="value">Specifies a value to search for.</param>
		/// <param name="key">Returns the key of the first value that equals the specifies one. If no value could be found, the default value is returned.</param>
		/// <returns>Returns a value indicating whether the method succeeded.</returns>
		public static bool TryGetKey<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, TValue value, out TKey key)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}

			return dictionary.TryGetKey(v => Object.Equals(v, value), out key);
		}

		/// <summary>
		/// Tries to get the first key whose value equals the specified one.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to get the key from.</param>
		/// <param name="predicate">Specifies a predicate to find a key by a value.</param>
		/// <param name="key">Returns the key of the first value that equals the specifies one. If no value could be found, the default value is returned.</param>
		/// <returns>Returns a value indicating whether the method succeeded.</returns>
		public static bool TryGetKey<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, Func<TValue, bool> predicate, out TKey key)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			bool succeeded;

			try
			{
				key = dictionary.First(kv => predicate(kv.Value)).Key;
				succeeded = true;
			}
			catch (InvalidOperationException)
			{
				key = default(TKey);
				succeeded = false;
			}

			return succeeded;
		}

		/// <summary>
		/// Extracts the keys from a dictionary.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to extract the keys from.</param>
		/// <returns>Returns the extracted keys.</returns>
		public static IReadOnlyList<TKey> GetKeys<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}

			return dictionary.Select(kv => kv.Key).ToList();
		}

		/// <summary>
		/// Extracts the keys from a dictionary by a predicate.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to extract the keys from.</param>
		/// <param name="value">Specifies the value to compare the values against.</param>
		/// <returns>Returns the extracted keys.</returns>
		public static IReadOnlyList<TKey> GetKeys<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, TValue value)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}

			return dictionary.Where(kv => Object.Equals(kv.Value, value)).Select(kv => kv.Key).ToList();
		}

		/// <summary>
		/// Extracts the keys from a dictionary by a predicate.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to extract the keys from.</param>
		/// <param name="predicate">Specifies a predicate to determine the keys to extract.</param>
		/// <returns>Returns the extracted keys.</returns>
		public static IReadOnlyList<TKey> GetKeys<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, Func<TValue, bool> predicate)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			return dictionary.Where(kv => predicate(kv.Value)).Select(kv => kv.Key).ToList();
		}

		/// <summary>
		/// Extracts the keys from a dictionary by a predicate.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to extract the keys from.</param>
		/// <param name="predicate">Specifies a predicate to determine the keys to extract.</param>
		/// <returns>Returns the extracted keys.</returns>
		public static IReadOnlyList<TKey> GetKeys<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, Func<TKey, TValue, bool> predicate)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			return dictionary.Where(kv => predicate(kv.Key, kv.Value)).Select(kv => kv.Key).ToList();
		}

		/// <summary>
		/// Extracts the keys from a dictionary by a predicate.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to extract the keys from.</param>
		/// <param name="predicate">Specifies a predicate to determine the keys to extract.</param>
		/// <returns>Returns the extracted keys.</returns>
		public static IReadOnlyList<TKey> GetKeys<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, Func<KeyValuePair<TKey, TValue>, bool> predicate)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			return dictionary.Where(kv => predicate(kv)).Select(kv => kv.Key).ToList();
		}

		/// <summary>
		/// Extracts the values from a dictionary by a predicate.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to extract the keys from.</param>
		/// <param name="predicate">Specifies a predicate to determine the values to extract.</param>
		/// <returns>Returns the extracted values.</returns>
		public static IReadOnlyList<TValue> GetValues<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, Func<TKey, bool> predicate)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			return dictionary.Where(kv => predicate(kv.Key)).Select(kv => kv.Value).ToList();
		}

		/// <summary>
		/// Extracts the values from a dictionary by a predicate.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to extract the keys from.</param>
		/// <param name="predicate">Specifies a predicate to determine the values to extract.</param>
		/// <returns>Returns the extracted values.</returns>
		public static IReadOnlyList<TValue> GetValues<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, Func<TKey, TValue, bool> predicate)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			return dictionary.Where(kv => predicate(kv.Key, kv.Value)).Select(kv => kv.Value).ToList();
		}

		/// <summary>
		/// Extracts the values from a dictionary by a predicate.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values.</typeparam>
		/// <param name="dictionary">Specifies the dictionary to extract the keys from.</param>
		/// <param name="predicate">Specifies a predicate to determine the values to extract.</param>
		/// <returns>Returns the extracted values.</returns>
		public static IReadOnlyList<TValue> GetValues<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> dictionary, Func<KeyValuePair<TKey, TValue>, bool> predicate)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			return dictionary.Where(kv => predicate(kv)).Select(kv => kv.Value).ToList();
		}

		/// <summary>
		/// Determines if two dictionaries are equal.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys used in the dictionaries.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values used in the dictionaries.</typeparam>
		/// <param name="dict1">Specifies the first dictionary.</param>
		/// <param name="dict2">Specifies the second dictionary.</param>
		/// <param name="haveEqualValues">Specifies an EqualityComparison to compare the values of the dictionaries.</param>
		/// <returns><c>true</c> if the dictionaries are equal; <c>false</c> otherwise.</returns>
		public static bool DictionariesAreEqual<TKey, TValue>(IDictionary<TKey, TValue>? dict1, IDictionary<TKey, TValue>? dict2, Func<TValue, TValue, bool> haveEqualValues)
		{
			if (haveEqualValues == null)
			{
				throw new ArgumentNullException("haveEqualValues");
			}

			if (dict1 == dict2)
			{
				return true;
			}

			if ((dict1 == null) || (dict2 == null))
			{
				return false;
			}

			if (dict1.Count != dict2.Count)
			{
				return false;
			}

			foreach (KeyValuePair<TKey, TValue> pair in dict1)
			{
				if (dict2.TryGetValue(pair.Key, out TValue? test))
				{
					if (!haveEqualValues(pair.Value, test))
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Merges two dictionaries.
		/// </summary>
		/// <typeparam name="TKey">Specifies the type of the keys used in the dictionaries.</typeparam>
		/// <typeparam name="TValue">Specifies the type of the values used in the dictionaries.</typeparam>
		/// <param name="dict1">Specifies the first dictionary to merge with the second one.</param>
		/// <param name="dict2">Specifies the second dictionary to merge with the second one.</param>
		/// <param name="haveEqualValues">Specifies an EqualityComparison to compare the values of the dictionaries.</param>
		/// <returns>
		/// Returns a value indicating whether the dictionaries differ, i.e. whether changes were made to the targets dictionary
		/// based on the source's one.
		/// </returns>
		public static bool MergeDictionaries<TKey, TValue>(this IDictionary<TKey, TValue> dict1, IDictionary<TKey, TValue> dict2, Func<TValue, TValue, bool> haveEqualValues)
		{
			if (dict1 == null)
			{
				throw new ArgumentNullException("dict1");
			}
			if (dict2 == null)
			{
				throw new ArgumentNullException("dict2");
			}
			if (haveEqualValues == null)
			{
				throw new ArgumentNullException("haveEqualValues");
			}

			bool dictionariesDiffer = false;

			foreach (TKey key in dict1.GetKeys().Except(dict2.GetKeys()).ToArray())
			{
				dictionariesDiffer = true;
				dict1.Remove(key);
			}

			foreach (KeyValuePair<TKey, TValue> kv in dict2)
			{
				dictionariesDiffer = dictionariesDiffer || !dict1.ContainsKey(kv.Key) || !haveEqualValues(dict1[kv.Key], kv.Value);
				dict1[kv.Key] = kv.Value;
			}

			return dictionariesDiffer;
		}

		#endregion Dictionaries

		#region Collections

		/// <summary>
		/// Removes all duplicates in the <see cref="IEnumerable{T}"/>. The order of the elements is preserved. The equality is determined via the specified instance of the <see cref="IEqualityComparer{T}"/> interface.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the <see cref="IEnumerable{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to get the elements from.</param>
		/// <param name="comparer">Specifies the instance of the <see cref="IEqualityComparer{T}"/> interface used to determine the equality.</param>
		/// <returns>Returns a <see cref="List{T}"/> of type T that contains all elements of the current <see cref="IEnumerable{T}"/> without any duplicates in the original order.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="collection"/> is null.</exception>
		/// <example>The following code example demonstrates the extension method <see cref="RemoveDuplicatesKeepOrder{T}"/>.
		/// <code>
		/// IEnumerable&lt;int&gt; numbers = new int[] { 1, 1, 2, 3, 4, 4, 4, 2 };
		/// IEnumerable&lt;int&gt; uniqueValues = numbers.RemoveDuplicatesKeepOrder(EqualityComparer&lt;int&gt;.Default);
		/// foreach (int number in uniqueValues)
		///     Console.WriteLine(number);
		///
		/// // The example displays the following output:
		/// //     1
		/// //     2
		/// //     3
		/// //     4
		/// </code>
		/// </example>
		public static List<T> RemoveDuplicatesKeepOrder<T>(this IEnumerable<T> collection, IEqualityComparer<T> comparer)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			return collection.GroupBy(x => x, comparer).Select(g => g.Key).ToList();
		}

		/// <summary>
		/// Returns the duplicates in the <see cref="IEnumerable{T}"/>. The order of the elements is preserved. The equality is determined via the specified instance of the <see cref="IEqualityComparer{T}"/> interface.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the <see cref="IEnumerable{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to get the elements from.</param>
		/// <param name="comparer">Specifies the instance of the <see cref="IEqualityComparer{T}"/> interface used to determine the equality.</param>
		/// <returns>Returns a <see cref="List{T}"/> of type T that contains all duplicate elements of the current <see cref="IEnumerable{T}"/> grouped in the order of their first occurrence.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="collection"/> is null.</exception>
		/// <example>The following code example demonstrates the extension method <see cref="GetDuplicatesKeepOrder{T}"/>.
		/// <code>
		/// IEnumerable&lt;int&gt; numbers = new int[] { 1, 1, 2, 3, 4, 4, 4, 2 };
		/// IEnumerable&lt;int&gt; duplicateValues = numbers.GetDuplicatesKeepOrder(EqualityComparer&lt;int&gt;.Default);
		/// foreach (int number in duplicateValues)
		///     Console.WriteLine(number);
		///
		/// // The example displays the following output:
		/// //     1
		/// //     1
		/// //     2
		/// //     2
		/// //     4
		/// //     4
		/// //     4
		/// </code>
		/// </example>
		public static List<T> GetDuplicatesKeepOrder<T>(this IEnumerable<T> collection, IEqualityComparer<T> comparer)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			return collection.GroupBy(x => x, comparer).Where(g => g.Count() > 1).SelectMany(g => g).ToList();
		}

		/// <summary>
		/// Returns the unique element in the <see cref="IEnumerable{T}"/>. The order of the elements is preserved. The equality is determined via the specified instance of the <see cref="IEqualityComparer{T}"/> interface.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the <see cref="IEnumerable{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to get the elements from.</param>
		/// <param name="comparer">Specifies the instance of the <see cref="IEqualityComparer{T}"/> interface used to determine the equality.</param>
		/// <returns>Returns a <see cref="List{T}"/> of type T that contains all unique elements of the current <see cref="IEnumerable{T}"/> in the original order.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="collection"/> is null.</exception>
		/// <example>The following code example demonstrates the extension method <see cref="GetUniqueKeepOrder{T}"/>.
		/// <code>
		/// IEnumerable&lt;int&gt; numbers = new int[] { 1, 1, 2, 3, 4, 4, 4, 2 };
		/// IEnumerable&lt;int&gt; uniqueValues = numbers.GetUniqueKeepOrder(EqualityComparer&lt;int&gt;.Default);
		/// foreach (int number in uniqueValues)
		///     Console.WriteLine(number);
		///
		/// // The example displays the following output:
		/// //     3
		/// </code>
		/// </example>
		public static List<T> GetUniqueKeepOrder<T>(this IEnumerable<T> collection, IEqualityComparer<T> comparer)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			return collection.GroupBy(x => x, comparer).Where(g => g.Count() == 1).Select(g => g.Single()).ToList();
		}

		/// <summary>
		/// Returns the unique element of a sequence or a default value if no such element exists.
		/// </summary>
		/// <typeparam name="TSource">The type of the elements of the source sequence.</typeparam>
		/// <param name="source">The sequence to return the unique element from.</param>
		/// <returns>
		/// The unique element of the input sequence, or default (TSource) if the sequence contains no elements
		/// or more than one element.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="source"/> is null.</exception>
		/// <example>The following code example demonstrates the extension method <see cref="SingleOnlyOrDefault{TSource}(IEnumerable{TSource})"/>.
		/// <code>
		/// IEnumerable&lt;int&gt; numbers = new int[] { 1, 3 };
		/// int count = numbers.SingleOnlyOrDefault();
		/// Console.WriteLine(count);
		///
		/// // The example displays the following output:
		/// //     0
		/// </code>
		/// </example>
		public static TSource? SingleOnlyOrDefault<TSource>(this IEnumerable<TSource?> source)
		{
			return source.SingleOnlyOrDefault(x => true);
		}

		/// <summary>
		/// Returns the unique element of a sequence that satisfies a specified condition or a default value if no such element exists.
		/// </summary>
		/// <typeparam name="TSource">The type of the elements of the source sequence.</typeparam>
		/// <param name="source">The sequence to return the unique element from.</param>
		/// <param name="predicate">A function to test an element for a condition.</param>
		/// <returns>
		/// The unique element of the input sequence, or default (TSource) if the sequence contains no elements
		/// or more than one element.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="source"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="predicate"/> is null.</para>
		/// </exception>
		/// <example>The following code example demonstrates the extension method <see cref="SingleOnlyOrDefault{TSource}(IEnumerable{TSource}, Func{TSource,bool})"/>.
		/// <code>
		/// IEnumerable&lt;int&gt; numbers = new int[] { 1, 3 };
		/// int count = numbers.SingleOnlyOrDefault(x => x > 2);
		/// Console.WriteLine(count);
		///
		/// // The example displays the following output:
		/// //     3
		/// </code>
		/// </example>
		public static TSource? SingleOnlyOrDefault<TSource>(this IEnumerable<TSource?> source, Func<TSource?, bool> predicate)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			TSource? result;
			try
			{
				result = source.SingleOrDefault(predicate);
			}
			catch (InvalidOperationException)
			{
				result = default(TSource);
			}

			return result;
		}

		/// <summary>
		/// Returns the unique element of a sequence or a default value if no such element exists.
		/// Invokes the specified callback method in case of a sequence that contains more than one element.
		/// </summary>
		/// <typeparam name="TSource">The type of the elements of the source sequence.</typeparam>
		/// <param name="source">The sequence to return the unique element from.</param>
		/// <param name="action">The callback method in case of more than one element.</param>
		/// <returns>
		/// The unique element of the input sequence or the first element of the input sequence, or the default value for
		/// <typeparamref name="TSource"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="source"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="action"/> is null.</para>
		/// </exception>
		/// <example>The following code example demonstrates the extension method <see cref="SingleOrFirstOrDefault{TSource}(IEnumerable{TSource}, Action{TSource})"/>.
		/// <code>
		/// IEnumerable&lt;int&gt; numbers = new int[] { 1, 3 };
		/// int count = numbers.SingleOrFirstOrDefault(x =>
		/// {
		///     Console.WriteLine(x);
		/// });
		/// Console.WriteLine(count);
		///
		/// // The example displays the following output:
		/// //     1
		/// //     1
		/// </code>
		/// </example>
		public static TSource? SingleOrFirstOrDefault<TSource>(this IEnumerable<TSource?> source, Action<TSource?> action)
		{
			return source.SingleOrFirstOrDefault(x => true, action);
		}

		/// <summary>
		/// Returns the unique element of a sequence that satisfies a specified condition or a default value if no such element exists.
		/// Invokes the specified callback method in case of a sequence that contains more than one element.
		/// </summary>
		/// <typeparam name="TSource">The type of the elements of the source sequence.</typeparam>
		/// <param name="source">The sequence to return the unique element from.</param>
		/// <param name="predicate">A function to test an element for a condition.</param>
		/// <param name="action">The callback method in case of more than one element.</param>
		/// <returns>
		/// The unique element of the input sequence or the first element of the input sequence, or the default value for
		/// <typeparamref name="TSource"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="source"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="predicate"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="action"/> is null.</para>
		/// </exception>
		/// <example>The following code example demonstrates the extension method <see cref="SingleOrFirstOrDefault{TSource}(IEnumerable{TSource}, Func{TSource,bool}, Action{TSource})"/>.
		/// <code>
		/// IEnumerable&lt;int&gt; numbers = new int[] { 1, 3 };
		/// int count = numbers.SingleOrFirstOrDefault(x => x > 0, x =>
		/// {
		///     Console.WriteLine(x);
		/// });
		/// Console.WriteLine(count);
		///
		/// // The example displays the following output:
		/// //     1
		/// //     1
		/// </code>
		/// </example>
		public static TSource? SingleOrFirstOrDefault<TSource>(this IEnumerable<TSource?> source, Func<TSource?, bool> predicate, Action<TSource?> action)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			TSource?[] sequence = source.Where(predicate).Take(2).ToArray();
			TSource? ret = sequence.FirstOrDefault();

			if (sequence.Length > 1)
			{
				action(ret);
			}

			return ret;
		}

		/// <summary>
		/// Returns whether the specified <see cref="IEnumerable{T}"/> contains at least one element and all elements of the <see cref="IEnumerable{T}"/> fit the specified condition.
		/// </summary>
		/// <typeparam name="TSource">Specifies the type of the items in the <see cref="IEnumerable{T}"/>.</typeparam>
		/// <param name="source">Specifies the collection to get the elements from.</param>
		/// <param name="predicate">Specifies the predicate against which all the elements have to be checked.</param>
		/// <returns>Returns the result of the check.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="source"/> is null.</para>
		///         <para>-or-</para>
		///         <para><paramref name="predicate"/> is null.</para>
		/// </exception>
		/// <example>The following code example demonstrates the extension method <see cref="AnyAndAll{TSource}(IEnumerable{TSource}, Func{TSource, bool})"/>.
		/// <code>
		/// IEnumerable&lt;int&gt; oddNumbers = new int[] { 1, 3, 5, 7 };
		/// bool isOddNumbers = oddNumbers.AnyAndAll(i => (i > 0) &amp;&amp; (i % 2 == 1));
		/// Console.WriteLine(isOddNumbers);
		///
		/// // The example displays the following output:
		/// //     True
		/// </code>
		/// </example>
		public static bool AnyAndAll<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}

			var items = source.ToArray();
			return items.Any() && items.All(predicate);
		}

		/// <summary>
		/// Determines whether a sequence is null or contains no elements.
		/// </summary>
		/// <typeparam name="T">The type of the elements of the source sequence.</typeparam>
		/// <param name="collection">The sequence to return check.</param>
		/// <returns>True if the sequence is null or has no elements, otherwise false.</returns>
		public static bool IsNullOrEmpty<T>(IEnumerable<T>? collection)
		{
			return (collection == null) || !collection.Any();
		}

		/// <summary>
		/// Returns a value indicating whether a specified index lies valid in a specified <see cref="IList{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements in the <see cref="IList{T}"/>.</typeparam>
		/// <param name="list">Specifies the <see cref="IList{T}"/> for which to check the range of the index.</param>
		/// <param name="index">Specifies the index to check.</param>
		/// <returns>Returns a value indicating whether the index lies within the list.</returns>
		public static bool IsInRange<T>(this IList<T> list, int index)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}

			return (index >= 0) && (index < list.Count);
		}

		/// <summary>
		/// Returns a value indicating whether a specified index lies valid in a specified <see cref="IList{T}"/>
		/// or equals the count of the specified <see cref="IList{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements in the <see cref="IList{T}"/>.</typeparam>
		/// <param name="list">Specifies the <see cref="IList{T}"/> for which to check the range of the index.</param>
		/// <param name="index">Specifies the index to check.</param>
		/// <returns>Returns a value indicating whether the index lies within the list or equals its count.</returns>
		public static bool IsInRangeOrCount<T>(this IList<T> list, int index)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}

			return list.IsInRange(index) || (index == list.Count);
		}

		/// <summary>
		/// Reverses the order of the items of an <see cref="IList{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the <see cref="IList{T}"/>.</typeparam>
		/// <param name="list">Specifies the list to reverse.</param>
		/// <param name="useClear">A parameter indicating whether to use the clear method.</param>
		/// <exception cref="ArgumentNullException"><paramref name="list"/> is <c>null</c>.</exception>
		public static void ReverseCollection<T>(this IList<T> list, bool useClear)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}

			if (useClear)
			{
				List<T> tempList = list.ToList();
				tempList.Reverse();
				list.Clear();
				foreach (T item in tempList)
				{
					list.Add(item);
				}
			}
			else
			{
				for (int i = 1; i < list.Count; ++i)
				{
					list.Move(i, 0);
				}
			}
		}

		/// <summary>
		/// Moves an item from one index to another one.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to move in the <see cref="IList{T}"/>.</typeparam>
		/// <param name="list">Specifies the list the new index refers to.</param>
		/// <param name="oldIndex">Specifies old index of the element.</param>
		/// <param name="newIndex">Specifies the new index of the element.</param>
		/// <exception cref="ArgumentNullException"><paramref name="list"/> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="oldIndex"/> does not lie valid in the list.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="newIndex"/> does not lie valid in the list.</exception>
		public static void Move<T>(this IList<T> list, int oldIndex, int newIndex)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}
			if (!list.IsInRange(oldIndex))
			{
				throw new ArgumentOutOfRangeException("oldIndex");
			}
			if (!list.IsInRange(newIndex))
			{
				throw new ArgumentOutOfRangeException("newIndex");
			}

			T item = list[oldIndex];
			list.RemoveAt(oldIndex);
			list.Insert(newIndex, item);
		}

		/// <summary>
		/// Updates an <see cref="ObservableCollection{T}"/> by the items of an <see cref="IEnumerable{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the <see cref="ObservableCollection{T}"/> and the <see cref="IEnumerable{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to update.</param>
		/// <param name="items">Specifies the enumeration to update the collection with.</param>
		/// <param name="useClear">A parameter indicating whether to use the clear method.</param>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="collection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="items"/> is null.</para>
		/// </exception>
		public static void ReplaceCollection<T>(this ObservableCollection<T> collection, IEnumerable<T> items, bool useClear)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			if (items == null)
			{
				throw new ArgumentNullException("items");
			}

			if (useClear)
			{
				collection.Clear();
				foreach (T item in items)
				{
					collection.Add(item);
				}
			}
			else
			{
				T item;
				int index;
				int test;

				T[] sequence = items.ToArray();
				for (index = 0; index < sequence.Length; index++)
				{
					item = sequence[index];
					test = collection.IndexOf(item);

					if (test >= 0)
					{
						if (test != index)
						{
							collection.Move(test, index);
						}
					}
					else
					{
						collection.Insert(index, item);
					}
				}

				// Remove excessive items
				for (index = collection.Count - 1; index >= sequence.Length; index--)
				{
					collection.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Reverses the order of the items of an <see cref="ObservableCollection{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to reverse.</param>
		/// <param name="useClear">A parameter indicating whether to use the clear method.</param>
		/// <exception cref="ArgumentNullException"><paramref name="collection"/> is <c>null</c>.</exception>
		public static void ReverseCollection<T>(this ObservableCollection<T> collection, bool useClear)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			if (useClear)
			{
				T[] sequence = collection.ToArray();
				Array.Reverse(sequence);
				collection.Clear();
				foreach (T item in sequence)
				{
					collection.Add(item);
				}
			}
			else
			{
				for (int i = 1; i < collection.Count; ++i)
				{
					collection.Move(i, 0);
				}
			}
		}

		/// <summary>
		/// Sorts the items of the specified <see cref="ObservableCollection{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items.</typeparam>
		/// <param name="collection">Specifies the collection to reorder.</param>
		/// <param name="orderDescending">A parameter indicating whether to sort descending.</param>
		/// <param name="useClear">A parameter indicating whether to use the clear method.</param>
		/// <exception cref="ArgumentNullException"><paramref name="collection"/> is null.</exception>
		public static void ReorderCollection<T>(this ObservableCollection<T> collection, bool orderDescending, bool useClear)
		{
			collection.ReorderCollection(x => x, null, orderDescending, useClear);
		}

		/// <summary>
		/// Sorts the items of the specified <see cref="ObservableCollection{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items.</typeparam>
		/// <param name="collection">Specifies the collection to reorder.</param>
		/// <param name="comparer">An <see cref="IComparer{T}"/> to compare values.</param>
		/// <param name="orderDescending">A parameter indicating whether to sort descending.</param>
		/// <param name="useClear">A parameter indicating whether to use the clear method.</param>
		/// <exception cref="ArgumentNullException"><paramref name="collection"/> is null.</exception>
		public static void ReorderCollection<T>(this ObservableCollection<T> collection, IComparer<T>? comparer, bool orderDescending, bool useClear)
		{
			collection.ReorderCollection(x => x, comparer, orderDescending, useClear);
		}

		/// <summary>
		/// Sorts the items of the specified <see cref="ObservableCollection{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items.</typeparam>
		/// <typeparam name="TKey">Specifies the type of the key to compare the items by.</typeparam>
		/// <param name="collection">Specifies the collection to reorder.</param>
		/// <param name="keySelector">A function that gets called for each item to get the key which will be used for comparison.</param>
		/// <param name="orderDescending">A parameter indicating whether to sort descending.</param>
		/// <param name="useClear">A parameter indicating whether to use the clear method.</param>
		/// <exception cref="ArgumentNullException"><paramref name="collection"/> is null.</exception>
		public static void ReorderCollection<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector, bool orderDescending, bool useClear)
		{
			collection.ReorderCollection(keySelector, null, orderDescending, useClear);
		}

		/// <summary>
		/// Sorts the items of the specified <see cref="ObservableCollection{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items.</typeparam>
		/// <typeparam name="TKey">Specifies the type of the key to compare the items by.</typeparam>
		/// <param name="collection">Specifies the collection to reorder.</param>
		/// <param name="keySelector">A function that gets called for each item to get the key which will be used for comparison.</param>
		/// <param name="comparer">An <see cref="IComparer{T}"/> to compare values.</param>
		/// <param name="orderDescending">A parameter indicating whether to sort descending.</param>
		/// <param name="useClear">A parameter indicating whether to use the clear method.</param>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="collection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="keySelector"/> is null.</para>
		/// </exception>
		public static void ReorderCollection<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector, IComparer<TKey>? comparer, bool orderDescending, bool useClear)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			if (keySelector == null)
			{
				throw new ArgumentNullException("keySelector");
			}

			T[] items = (orderDescending ? collection.OrderByDescending(keySelector, comparer) : collection.OrderBy(keySelector, comparer)).ToArray();

			if (useClear)
			{
				collection.Clear();
				foreach (T item in items)
				{
					collection.Add(item);
				}
			}
			else
			{
				int index;
				for (index = 0; index < items.Length; index++)
				{
					int currentIndex = collection.IndexOf(items[index]);
					if (currentIndex != index)
					{
						collection.Move(currentIndex, index);
					}
				}
			}
		}

		/// <summary>
		/// Moves an item in the <see cref="ObservableCollection{T}" /> by a relative value.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to move an item in.</param>
		/// <param name="item">Specifies the item to move.</param>
		/// <param name="value">Specifies the value to move the item by.</param>
		/// <param name="moveRelative">Specifies whether the absolute value represents a relative value.</param>
		/// <param name="adjustIndex">Specifies whether to adjust an invalid index or to throw an exception.</param>
		/// <returns>Returns a value indicating whether the specified item was found in the collection.</returns>
		public static bool Move<T>(this ObservableCollection<T> collection, T item, int value, bool moveRelative, bool adjustIndex)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			int oldIndex = collection.IndexOf(item);
			if (oldIndex == -1)
			{
				return false;
			}

			int newIndex = moveRelative ? (oldIndex + value) : value;
			int validNewIndex = Math.Max(0, Math.Min(collection.Count - 1, newIndex));

			if (!adjustIndex && (newIndex != validNewIndex))
			{
				throw new ArgumentOutOfRangeException("value");
			}

			if (oldIndex != validNewIndex)
			{
				collection.Move(oldIndex, validNewIndex);
			}

			return true;
		}

		/// <summary>
		/// Moves items in a <see cref="ObservableCollection{T}"/> by an absolute or relative
		/// value.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to move in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to move the items in.</param>
		/// <param name="items">Specifies the items to move.</param>
		/// <param name="value">Specifies the value to move the items by.</param>
		/// <param name="moveRelative">Specifies whether the specified value represents a relative value.</param>
		/// <returns>Returns a value indicating whether the move was successful.</returns>
		public static bool Move<T>(this ObservableCollection<T> collection, IEnumerable<T> items, int value, bool moveRelative)
		{
			return collection.DoMove(items, false, value, moveRelative);
		}

		/// <summary>
		/// Moves items in a <see cref="ObservableCollection{T}"/> by an absolute or relative
		/// value.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to move in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to move the items in.</param>
		/// <param name="items">Specifies the items to move.</param>
		/// <param name="moveInFront">
		/// Specifies whether speceiefied items should be moved in front of the item with the
		/// given absolute position in case of an absolute movement.
		/// </param>
		/// <param name="value">Specifies the value to move the items by.</param>
		/// <param name="moveRelative">Specifies whether the specified value represents a relative value.</param>
		/// <returns>Returns a value indicating whether the move was successful.</returns>
		private static bool DoMove<T>(this ObservableCollection<T> collection, IEnumerable<T>? items, bool moveInFront, int value, bool moveRelative)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			// Moving zero items is regarded as 'ok'.
			if ((items == null) || !items.Any())
			{
				return true;
			}

			// Compute the indexes of the items to move by getting their indexes in the complete collection.
			List<int> itemIndexes = items.Select(item => collection.IndexOf(item)).Distinct().ToList();

			// If this list contains -1 (not found value) the method should fail. So return false.
			if (itemIndexes.Contains(-1))
			{
				return false;
			}

			// Set the indexes for the destination to the first and last index in the collection.
			int minIndex = 0;
			int maxIndex = collection.Count - 1;

			if (!moveRelative)
			{
				collection.DoMoveAbsolute(moveInFront, value, itemIndexes, minIndex, maxIndex);
			}
			else
			{
				collection.DoMoveRelative(value, itemIndexes, minIndex, maxIndex);
			}

			return true;
		}

		/// <summary>
		/// Moves items in a <see cref="ObservableCollection{T}"/> by a relative
		/// value.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to move in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to move the items in.</param>
		/// <param name="value">Specifies the value to move the items by.</param>
		/// <param name="itemIndexes">Specifies the indezes of the items to move.</param>
		/// <param name="minIndex">Specifies the minimum index all items must stay in.</param>
		/// <param name="maxIndex">Specifies the maximum index all items must stay in.</param>
		private static void DoMoveRelative<T>(this ObservableCollection<T> collection, int value, List<int> itemIndexes, int minIndex, int maxIndex)
		{
			if (value < 0)
			{
				// Do move down order by index from top to bottom
				foreach (int itemIndex in itemIndexes.OrderBy(x => x).ToList())
				{
					int newIndex = Math.Max(minIndex, itemIndex + value);
					if (itemIndex != newIndex)
					{
						collection.Move(itemIndex, newIndex);
					}
					minIndex = newIndex + 1;
				}
			}
			else if (value > 0)
			{
				// Do move up order by index from bottom to top
				foreach (int itemIndex in itemIndexes.OrderByDescending(x => x).ToList())
				{
					int newIndex = Math.Min(maxIndex, itemIndex + value);
					if (itemIndex != newIndex)
					{
						collection.Move(itemIndex, newIndex);
					}
					maxIndex = newIndex - 1;
				}
			}
		}

		/// <summary>
		/// Moves items in a <see cref="ObservableCollection{T}"/> by an absolute value.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to move in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="collection">Specifies the collection to move the items in.</param>
		/// <param name="moveInFront">Specifies whether speceiefied items should be moved in front of the item at the given absolute position in case of an absolute movement.</param>
		/// <param name="value">Specifies the value to move the items by.</param>
		/// <param name="itemIndexes">Specifies the indezes of the items to move.</param>
		/// <param name="minIndex">Specifies the minimum index all items must stay in.</param>
		/// <param name="maxIndex">Specifies the maximum index all items must stay in.</param>
		private static void DoMoveAbsolute<T>(this ObservableCollection<T> collection, bool moveInFront, int value, List<int> itemIndexes, int minIndex, int maxIndex)
		{
			// Do move
			int valueIndex = Math.Max(minIndex, Math.Min(maxIndex, value));
			List<int> lowerItemIndexes = itemIndexes.Where(x => x < valueIndex).OrderByDescending(x => x).ToList();
			List<int> higherItemIndexes = itemIndexes.Where(x => x > valueIndex).OrderBy(x => x).ToList();
			int targetIndexForLower = valueIndex;
			int targetIndexForHigher = valueIndex;

			if (itemIndexes.Contains(valueIndex))
			{
				targetIndexForLower = valueIndex - 1;
				targetIndexForHigher = valueIndex + 1;
			}
			else if (lowerItemIndexes.Any() && higherItemIndexes.Any())
			{
				if (moveInFront)
				{
					targetIndexForLower = valueIndex - 1;
				}
				else
				{
					targetIndexForHigher = valueIndex + 1;
				}
			}

			// Move for lower items
			foreach (int lowerItemIndex in lowerItemIndexes)
			{
				if (lowerItemIndex != targetIndexForLower)
				{
					collection.Move(lowerItemIndex, targetIndexForLower);
				}
				targetIndexForLower--;
			}

			// Move for higher items
			foreach (int higherItemIndex in higherItemIndexes)
			{
				if (higherItemIndex != targetIndexForHigher)
				{
					collection.Move(higherItemIndex, targetIndexForHigher);
				}
				targetIndexForHigher++;
			}
		}

		/// <summary>
		/// Updates the old collection with the data of the new one by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <param name="actionAfterUpdated">A callback method that can be called after an element of the old collection is updated.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		private static bool DoUpdateFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Func<T, T, bool>? updater, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved, Action<T>? actionAfterUpdated)
		{
			if (oldCollection == null)
			{
				throw new ArgumentNullException("oldCollection");
			}
			if (newCollection == null)
			{
				throw new ArgumentNullException("newCollection");
			}
			if (comparer == null)
			{
				throw new ArgumentNullException("comparer");
			}

			bool dataDiffer = false;

			// Remove the old items that are not contained in the new collection.
			foreach (T oldItem in oldCollection.Where(x => !newCollection.Contains(x, comparer)).ToList())
			{
				oldCollection.Remove(oldItem);
				dataDiffer = true;
				if (actionAfterRemoved != null)
				{
					actionAfterRemoved(oldItem);
				}
			}

			// Now update the old collection by 'bubbling' elements by flipping them.
			T? oldItermBefore;
			int index = 0;
			foreach (T newItem in newCollection.ToList())
			{
				oldItermBefore = oldCollection.FirstOrDefault(x => comparer.Equals(x, newItem));
				if (oldCollection.Any(x => comparer.Equals(x, newItem)))
				{
					// Move item;
					int oldIndex = oldCollection.IndexOf(oldItermBefore);
					if ((oldIndex != index) && (index < oldCollection.Count))
					{
						oldCollection.Move(oldIndex, index);
						dataDiffer = true;
					}
					else if (index >= oldCollection.Count)
					{
						LantavoTracer.TraceDebug("The new index '{0}' is not valid for the old collection of {1}, as it has only {2} elements.", index, newItem.GetType(), oldCollection.Count);
					}

					// Update item
					if (updater != null)
					{
						bool updated = updater(oldItermBefore, newItem);
						dataDiffer |= updated;
						if (updated && (actionAfterUpdated != null))
						{
							actionAfterUpdated(oldItermBefore);
						}
					}
				}
				else
				{
					// Insert new item;
					if (index > oldCollection.Count)
					{
						LantavoTracer.TraceDebug("The new index '{0}' is not valid for the old collection of {1}, as it has only {2} elements.", index, newItem.GetType(), oldCollection.Count);
						index = oldCollection.Count;
					}

					oldCollection.Insert(index, newItem);
					dataDiffer = true;
					if (actionAfterInserted != null)
					{
						actionAfterInserted(newItem);
					}
				}

				index++;
			}

			return dataDiffer;
		}

		/// <summary>
		/// Updates the old collection with the data of the new one by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <param name="actionAfterUpdated">A callback method that can be called after an element of the old collection is updated.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="updater"/> is null.</para>
		/// </exception>
		public static bool UpdateFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Func<T, T, bool> updater, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved, Action<T>? actionAfterUpdated)
		{
			if (updater == null)
			{
				throw new ArgumentNullException("updater");
			}

			return oldCollection.DoUpdateFrom(newCollection, comparer, updater, actionAfterInserted, actionAfterRemoved, actionAfterUpdated);
		}

		/// <summary>
		/// Updates the old collection with the data of the new one by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="updater"/> is null.</para>
		/// </exception>
		public static bool UpdateFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Func<T, T, bool> updater)
		{
			return oldCollection.UpdateFrom(newCollection, comparer, updater, null, null, null);
		}

		/// <summary>
		/// Updates the old collection with the data of the new one by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <param name="actionAfterUpdated">A callback method that can be called after an element of the old collection is updated.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="updater"/> is null.</para>
		/// </exception>
		public static bool UpdateFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Action<T, T> updater, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved, Action<T>? actionAfterUpdated)
		{
			if (updater == null)
			{
				throw new ArgumentNullException("updater");
			}

			return oldCollection.DoUpdateFrom(newCollection, comparer, (oldItem, newItem) =>
			{
				updater(oldItem, newItem);
				return true;
			}, actionAfterInserted, actionAfterRemoved, actionAfterUpdated);
		}

		/// <summary>
		/// Updates the old collection with the data of the new one by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="updater"/> is null.</para>
		/// </exception>
		public static bool UpdateFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Action<T, T> updater)
		{
			return oldCollection.UpdateFrom(newCollection, comparer, updater, null, null, null);
		}

		/// <summary>
		/// Updates the old collection with the data of the new one by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <param name="actionAfterUpdated">A callback method that can be called after an element of the old collection is updated.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool UpdateFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved, Action<T>? actionAfterUpdated) where T : ILantavoUpdateFrom<T>
		{
			return oldCollection.DoUpdateFrom(newCollection, comparer, (oldItem, newItem) =>
			{
				try
				{
					oldItem.UpdateFrom(newItem);
				}
				catch (NullReferenceException)
				{/* ok */}
				catch (ArgumentNullException)
				{/* ok */}
				return true;
			}, actionAfterInserted, actionAfterRemoved, actionAfterUpdated);
		}

		/// <summary>
		/// Updates the old collection with the data of the new one by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		public static bool UpdateFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer) where T : ILantavoUpdateFrom<T>
		{
			return oldCollection.UpdateFrom(newCollection, comparer, actionAfterInserted: null, actionAfterRemoved: null, actionAfterUpdated: null);
		}

		/// <summary>
		/// Updates the old collection with the new data by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool UpdateCollectionFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved)
		{
			return oldCollection.DoUpdateFrom(newCollection, comparer, null, actionAfterInserted, actionAfterRemoved, null);
		}

		/// <summary>
		/// Updates the old collection with the new data by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool UpdateCollectionFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer)
		{
			return oldCollection.UpdateCollectionFrom(newCollection, comparer, actionAfterInserted: null, actionAfterRemoved: null);
		}

		/// <summary>
		/// Updates an <see cref="ObservableCollection{T}"/> by the items of an <see cref="IEnumerable{T}"/> that is the same oder smaller. The order of the elements is not be changed.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to update in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="oldCollection">Specifies the collection to update.</param>
		/// <param name="newCollection">Specifies the <see cref="IEnumerable{T}"/> to update the <see cref="ObservableCollection{T}"/> with.</param>
		/// <param name="updater">The updater as generic action for updating objectes that stays in collection.</param>
		private static void DoSortedUpdateFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, Action<T, T>? updater, Action<T>? actionAfterInsert, Action<T>? actionAfterRemove, Action<T, T>? actionAfterUpdate) where T : ILantavoCompareWith<T>
		{
			if (oldCollection == null)
			{
				throw new ArgumentNullException("oldCollection");
			}
			if (newCollection == null)
			{
				throw new ArgumentNullException("newCollection");
			}

			try
			{
				T[] temp = oldCollection.ToArray();
				T[] newItems = newCollection.ToArray();
				T currentOldItem;
				T currentNewItem;
				int oldIndex = 0;
				int currentIndex = 0;
				int currentNewIndex = 0;

				currentOldItem = default(T);
				currentNewItem = default(T);

				while (currentIndex < temp.Length && currentNewIndex < newItems.Length)
				{
					currentOldItem = temp[currentIndex];
					currentNewItem = newItems[currentNewIndex];

					int comparison = currentOldItem.CompareWith(currentNewItem);
					if (comparison > 0)
					{
						// New Item is new in the collection
						oldCollection.Insert(oldIndex, currentNewItem);

						// Invoke a callback if specified
						if (actionAfterInsert != null)
						{
							actionAfterInsert(currentNewItem);
						}

						currentNewIndex++;
						oldIndex++;
					}
					else if (comparison < 0)
					{
						// Our old item doesn't exist anymore in new Items
						oldCollection.RemoveAt(oldIndex);

						// Invoke a callback if specified
						if (actionAfterRemove != null)
						{
							actionAfterRemove(currentOldItem);
						}

						currentIndex++;
					}
					else
					{
						// Update the new Item if demanded from the caller
						if (updater != null)
						{
							updater(currentOldItem, currentNewItem);
						}

						// Invoke a callback if specified
						if (actionAfterUpdate != null)
						{
							actionAfterUpdate(currentOldItem, currentNewItem);
						}

						currentNewIndex++;
						currentIndex++;
						oldIndex++;
					}
				}

				// Remaining old ones are deleted
				for (int i = currentIndex; i < temp.Length; i++)
				{
					currentOldItem = oldCollection[oldIndex];
					oldCollection.RemoveAt(oldIndex);

					// Invoke a callback if specified
					if (actionAfterRemove != null)
					{
						actionAfterRemove(currentOldItem);
					}
				}

				// Remaining new ones are added
				for (int i = currentNewIndex; i < newItems.Length; i++)
				{
					currentNewItem = newItems[i];
					oldCollection.Add(currentNewItem);
					if (actionAfterInsert != null)
					{
						actionAfterInsert(currentNewItem);
					}
				}
			}
			catch (ArgumentNullException ex)
			{
				LantavoTracer.TraceException(ex);
			}
			catch (IndexOutOfRangeException ex)
			{
				LantavoTracer.TraceException(ex);
			}
			catch (ArgumentOutOfRangeException ex)
			{
				LantavoTracer.TraceException(ex);
			}
		}

		/// <summary>
		/// Updates an <see cref="ObservableCollection{T}"/> by the items of an <see cref="IEnumerable{T}"/> that is the same oder smaller. The order of the elements is not be changed.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to update in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="oldCollection">Specifies the collection to update.</param>
		/// <param name="newCollection">Specifies the <see cref="IEnumerable{T}"/> to update the <see cref="ObservableCollection{T}"/> with.</param>
		/// <param name="updater">The updater as generic action for updating objectes that stays in collection.</param>
		public static void UpdateSortedFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, Action<T, T> updater) where T : ILantavoCompareWith<T>
		{
			if (updater == null)
			{
				throw new ArgumentNullException("updater");
			}

			oldCollection.DoSortedUpdateFrom(newCollection, updater, null, null, null);
		}

		/// <summary>
		/// Updates an <see cref="ObservableCollection{T}"/> by the items of an <see cref="IEnumerable{T}"/> that is the same oder smaller. The order of the elements is not be changed.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to update in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="oldCollection">Specifies the collection to update.</param>
		/// <param name="newCollection">Specifies the <see cref="IEnumerable{T}"/> to update the <see cref="ObservableCollection{T}"/> with.</param>
		/// <param name="updater">The updater as generic action for updating objectes that stays in collection.</param>
		/// <param name="actionAfterInsert">The insert callback as generic action called for inserted objects.</param>
		/// <param name="actionAfterRemove">The remove callback as generic action called for removed objects.</param>
		/// <param name="actionAfterUpdate">The update callback as generic action called for objects that stays updated.</param>
		public static void UpdateSortedFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, Action<T, T> updater, Action<T>? actionAfterInsert, Action<T>? actionAfterRemove, Action<T, T>? actionAfterUpdate) where T : ILantavoCompareWith<T>
		{
			if (updater == null)
			{
				throw new ArgumentNullException("updater");
			}

			oldCollection.DoSortedUpdateFrom(newCollection, updater, actionAfterInsert, actionAfterRemove, actionAfterUpdate);
		}

		/// <summary>
		/// Updates an <see cref="ObservableCollection{T}"/> by the items of an <see cref="IEnumerable{T}"/> that is the same oder smaller. The order of the elements is not be changed.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to update in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="oldCollection">Specifies the collection to update.</param>
		/// <param name="newCollection">Specifies the <see cref="IEnumerable{T}"/> to update the <see cref="ObservableCollection{T}"/> with.</param>
		public static void UpdateSortedCollectionFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection) where T : ILantavoCompareWith<T>
		{
			oldCollection.DoSortedUpdateFrom(newCollection, null, null, null, null);
		}

		/// <summary>
		/// Updates an <see cref="ObservableCollection{T}"/> by the items of an <see cref="IEnumerable{T}"/> that is the same oder smaller. The order of the elements is not be changed.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items to update in the <see cref="ObservableCollection{T}"/>.</typeparam>
		/// <param name="oldCollection">Specifies the collection to update.</param>
		/// <param name="newCollection">Specifies the <see cref="IEnumerable{T}"/> to update the <see cref="ObservableCollection{T}"/> with.</param>
		/// <param name="actionAfterInsert">The insert callback as generic action called for inserted objects.</param>
		/// <param name="actionAfterRemove">The remove callback as generic action called for removed objects.</param>
		/// <param name="actionAfterUpdate">The update callback as generic action called for objects that stays updated.</param>
		public static void UpdateSortedCollectionFrom<T>(this ObservableCollection<T> oldCollection, IEnumerable<T> newCollection, Action<T>? actionAfterInsert, Action<T>? actionAfterRemove, Action<T, T>? actionAfterUpdate) where T : ILantavoCompareWith<T>
		{
			oldCollection.DoSortedUpdateFrom(newCollection, null, actionAfterInsert, actionAfterRemove, actionAfterUpdate);
		}

		/// <summary>
		/// Checks whether the data in the old collection equals the data in the new one.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection containing older data.</param>
		/// <param name="newCollection">Specifies the collection containing new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <returns>Returns a value indicating whether the old collection equals the new one.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool ContentEquals<T>(this ICollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer)
		{
			return oldCollection.ContentEquals(newCollection, comparer, null);
		}

		/// <summary>
		/// Checks whether the data in the two collections equals.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldCollection">Specifies the collection containing older data.</param>
		/// <param name="newCollection">Specifies the collection containing new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="innerComparer">Specifies the comparer to compare two elements which are in the collections.</param>
		/// <returns>Returns a value indicating whether the data in the two collections equals.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool ContentEquals<T>(this ICollection<T> oldCollection, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Func<T, T, bool>? innerComparer)
		{
			if (oldCollection == null)
			{
				throw new ArgumentNullException("oldCollection");
			}
			if (newCollection == null)
			{
				throw new ArgumentNullException("newCollection");
			}
			if (comparer == null)
			{
				throw new ArgumentNullException("comparer");
			}

			bool hasEqualContent = (oldCollection.Count() == newCollection.Count());
			if (hasEqualContent)
			{
				IEnumerable<T> intersection = oldCollection.Intersect(newCollection, comparer);
				hasEqualContent = oldCollection.Count() == intersection.Count();
			}

			if (hasEqualContent && (innerComparer != null))
			{
				foreach (T newItem in newCollection)
				{
					T? oldItem = oldCollection.FirstOrDefault(x => comparer.Equals(x, newItem));
					if (!innerComparer(newItem, oldItem))
					{
						hasEqualContent = false;
						break;
					}
				}
			}

			return hasEqualContent;
		}

		/// <summary>
		/// Updates the old list with the data of the new one by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldList">Specifies the collection that should be updated.</param>
		/// <param name="newCollection">Specifies the collection containing the new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <param name="actionAfterUpdated">A callback method that can be called after an element of the old collection is updated.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldList"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		private static bool DoUpdateFromList<T>(this IList<T> oldList, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Func<T, T, bool>? updater, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved, Action<T>? actionAfterUpdated)
		{
			if (oldList == null)
			{
				throw new ArgumentNullException("oldList");
			}
			if (newCollection == null)
			{
				throw new ArgumentNullException("newCollection");
			}
			if (comparer == null)
			{
				throw new ArgumentNullException("comparer");
			}

			bool dataDiffer = false;

			// Remove the old items that are not contained in the new collection.
			foreach (T oldItem in oldList.Where(x => !newCollection.Contains(x, comparer)).ToList())
			{
				oldList.Remove(oldItem);
				dataDiffer = true;
				if (actionAfterRemoved != null)
				{
					actionAfterRemoved(oldItem);
				}
			}

			// Now update the old collection by 'bubbling' elements by flipping them.
			T? oldItermBefore;
			int index = 0;
			foreach (T newItem in newCollection.ToList())
			{
				oldItermBefore = oldList.FirstOrDefault(x => comparer.Equals(x, newItem));
				if (oldList.Any(x => comparer.Equals(x, newItem)))
				{
					// Move item;
					int oldIndex = oldList.IndexOf(oldItermBefore);
					if ((oldIndex != index) && (index < oldList.Count))
					{
						oldList.Move(oldIndex, index);
						dataDiffer = true;
					}
					else if (index >= oldList.Count)
					{
						LantavoTracer.TraceDebug("The new index '{0}' is not valid for the old collection of {1}, as it has only {2} elements.", index, newItem.GetType(), oldList.Count);
					}

					// Update item
					if (updater != null)
					{
						bool updated = updater(oldItermBefore, newItem);
						dataDiffer |= updated;
						if (updated && (actionAfterUpdated != null))
						{
							actionAfterUpdated(oldItermBefore);
						}
					}
				}
				else
				{
					// Insert new item;
					if (index > oldList.Count)
					{
						LantavoTracer.TraceDebug("The new index '{0}' is not valid for the old collection of {1}, as it has only {2} elements.", index, newItem.GetType(), oldList.Count);
						index = oldList.Count;
					}

					oldList.Insert(index, newItem);
					dataDiffer = true;
					if (actionAfterInserted != null)
					{
						actionAfterInserted(newItem);
					}
				}

				index++;
			}

			return dataDiffer;
		}

		/// <summary>
		/// Updates the old list with the new data by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldList">Specifies the collection containing older data.</param>
		/// <param name="newCollection">Specifies the collection containing new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <param name="actionAfterUpdated">A callback method that can be called after an element of the old collection is updated.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldList"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool UpdateFromList<T>(this IList<T> oldList, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Func<T, T, bool> updater, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved, Action<T>? actionAfterUpdated)
		{
			return oldList.DoUpdateFromList(newCollection, comparer, updater, actionAfterInserted, actionAfterRemoved, actionAfterUpdated);
		}

		/// <summary>
		/// Updates the old list with the new data by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldList">Specifies the collection containing older data.</param>
		/// <param name="newCollection">Specifies the collection containing new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldList"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool UpdateFromList<T>(this IList<T> oldList, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Func<T, T, bool> updater)
		{
			return oldList.UpdateFromList(newCollection, comparer, updater, null, null, null);
		}

		/// <summary>
		/// Updates the old list with the new data by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldList">Specifies the collection containing older data.</param>
		/// <param name="newCollection">Specifies the collection containing new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <param name="actionAfterUpdated">A callback method that can be called after an element of the old collection is updated.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldList"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool UpdateFromList<T>(this IList<T> oldList, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Action<T, T> updater, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved, Action<T>? actionAfterUpdated)
		{
			if (updater == null)
			{
				throw new ArgumentNullException("updater");
			}

			return oldList.DoUpdateFromList(newCollection, comparer, (oldItem, newItem) =>
			{
				updater(oldItem, newItem);
				return true;
			}, actionAfterInserted, actionAfterRemoved, actionAfterUpdated);
		}

		/// <summary>
		/// Updates the old list with the new data by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldList">Specifies the collection containing older data.</param>
		/// <param name="newCollection">Specifies the collection containing new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="updater">A callback method that can be used to update a matching element.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldList"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool UpdateFromList<T>(this IList<T> oldList, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Action<T, T> updater)
		{
			return oldList.UpdateFromList(newCollection, comparer, updater, null, null, null);
		}

		/// <summary>
		/// Updates the old list with the new data by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldList">Specifies the collection containing older data.</param>
		/// <param name="newCollection">Specifies the collection containing new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <param name="actionAfterInserted">A callback method that can be called after a new element has been inserted into the old collection.</param>
		/// <param name="actionAfterRemoved">A callback method that can be called before an element of the old collection is removed.</param>
		/// <param name="actionAfterUpdated">A callback method that can be called after an element of the old collection is updated.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="oldList"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="newCollection"/> is null.</para>
		///         <para>- or -</para>
		///         <para><paramref name="comparer"/> is null.</para>
		/// </exception>
		public static bool UpdateFromList<T>(this IList<T> oldList, IEnumerable<T> newCollection, IEqualityComparer<T> comparer, Action<T>? actionAfterInserted, Action<T>? actionAfterRemoved, Action<T>? actionAfterUpdated) where T : ILantavoUpdateFrom<T>
		{
			return oldList.DoUpdateFromList(newCollection, comparer, (oldItem, newItem) =>
			{
				try
				{
					oldItem.UpdateFrom(newItem);
				}
				catch (NullReferenceException)
				{/* ok */}
				catch (ArgumentNullException)
				{/* ok */}
				return true;
			}, actionAfterInserted, actionAfterRemoved, actionAfterUpdated);
		}

		/// <summary>
		/// Updates the old list with the new data by keeping the object references.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the elements of the collections.</typeparam>
		/// <param name="oldList">Specifies the collection containing older data.</param>
		/// <param name="newCollection">Specifies the collection containing new data.</param>
		/// <param name="comparer">Specifies the comparer used to check if two elements belongs together.</param>
		/// <returns>Returns a value indicating whether the data collections differ, so if the new collection contains instances that were not already in.</returns>
		public static bool UpdateFromList<T>(this IList<T> oldList, IEnumerable<T> newCollection, IEqualityComparer<T> comparer) where T : ILantavoUpdateFrom<T>
		{
			return oldList.UpdateFromList(newCollection, comparer, actionAfterInserted: null, actionAfterRemoved: null, actionAfterUpdated: null);
		}
		#endregion Collections

		#region Locking

		/// <summary>
		/// Creates a <see cref="LantavoReaderWriterLockSlimBasicWrapper"/> of the specified <see cref="ReaderWriterLockSlim"/> object by entering the corresponding lock
		/// with the given mode.
		/// </summary>
		/// <param name="slimReaderWriterLock">Specifies the reader-writer lock used by the wrapper instance.</param>
		/// <param name="mode">Specifies the mode of the lock to enter.</param>
		public static ScpReaderWriterLockSlimBasicWrapper EnteredLockWrapper(this ReaderWriterLockSlim slimReaderWriterLock, ScpReaderWriterLockSlimMode mode)
		{
			return ScpReaderWriterLockSlimBasicWrapper.CreateEnteredLockWrapper(slimReaderWriterLock, mode);
		}

		#endregion Locking

		#region Anchoring

		/// <summary>
		/// Rotates the given anchor point by the given rotation (clockwise if positive rotation value).
		/// </summary>
		/// <param name="anchorPage">Specifies the anchor point.</param>
		/// <param name="rotation">Specifies the rotation.</param>
		/// <returns>Returns a <see cref="LantavoAnchorPage"/> item specifying the rotated anchor page.</returns>
		public static LantavoAnchorPage AddRotation(this LantavoAnchorPage anchorPage, LantavoRotation rotation)
		{
			LantavoAnchorPage ret = anchorPage;

			// Rotate anchor point clockwise
			for (int n = (int)(rotation.ToAngle() / 90.0); n > 0; n--)
			{
				ret = RotateAnchorPageBy90CW(ret);
			}

			return ret;
		}

		/// <summary>
		/// Rotates the given anchor point by 90 degree (clockwise)
		/// </summary>
		/// <param name="anchorPage">Specifies the anchor point.</param>
		/// <returns>Returns a <see cref="LantavoAnchorPage"/> item specifying the rotated anchor page.</returns>
		public static LantavoAnchorPage RotateAnchorPageBy90CW(this LantavoAnchorPage anchorPage)
		{
			switch (anchorPage)
			{
				case LantavoAnchorPage.TopLeft:
					return LantavoAnchorPage.TopRight;

				case LantavoAnchorPage.TopCenter:
					return LantavoAnchorPage.CenterRight;

				case LantavoAnchorPage.TopRight:
					return LantavoAnchorPage.BottomRight;

				case LantavoAnchorPage.CenterLeft:
					return LantavoAnchorPage.TopCenter;

				case LantavoAnchorPage.CenterRight:
					return LantavoAnchorPage.BottomCenter;

				case LantavoAnchorPage.BottomLeft:
					return LantavoAnchorPage.TopLeft;

				case LantavoAnchorPage.BottomCenter:
					return LantavoAnchorPage.CenterLeft;

				case LantavoAnchorPage.BottomRight:
					return LantavoAnchorPage.BottomLeft;

				default:
					return anchorPage;
			}
		}

		/// <summary>
		/// Rotates the given anchor point by 90 degree (counter-clockwise)
		/// </summary>
		/// <param name="anchorPage">Specifies the anchor point.</param>
		/// <returns>Returns a <see cref="LantavoAnchorPage"/> item specifying the rotated anchor page.</returns>
		public static LantavoAnchorPage RotateAnchorPageBy90CCW(this LantavoAnchorPage anchorPage)
		{
			switch (anchorPage)
			{
				case LantavoAnchorPage.TopLeft:
					return LantavoAnchorPage.BottomLeft;

				case LantavoAnchorPage.TopCenter:
					return LantavoAnchorPage.CenterLeft;

				case LantavoAnchorPage.TopRight:
					return LantavoAnchorPage.TopLeft;

				case LantavoAnchorPage.CenterLeft:
					return LantavoAnchorPage.BottomCenter;

				case LantavoAnchorPage.CenterRight:
					return LantavoAnchorPage.TopCenter;

				case LantavoAnchorPage.BottomLeft:
					return LantavoAnchorPage.BottomRight;

				case LantavoAnchorPage.BottomCenter:
					return LantavoAnchorPage.CenterRight;

				case LantavoAnchorPage.BottomRight:
					return LantavoAnchorPage.TopRight;

				default:
					return anchorPage;
			}
		}

		/// <summary>
		/// Determines whether the anchor point represents the top page.
		/// </summary>
		/// <param name="anchorPage">Specifies the anchor point.</param>
		/// <returns>Returns a value indicating whether the anchor point represents the top page.</returns>
		public static bool IsAnchorPageTop(this LantavoAnchorPage anchorPage)
		{
			return (anchorPage == LantavoAnchorPage.TopLeft) || (anchorPage == LantavoAnchorPage.TopCenter) || (anchorPage == LantavoAnchorPage.TopRight);
		}

		/// <summary>
		/// Determines whether the anchor point represents the left page.
		/// </summary>
		/// <param name="anchorPage">Specifies the anchor point.</param>
		/// <returns>Returns a value indicating whether the anchor point represents the left page.</returns>
		public static bool IsAnchorPageLeft(this LantavoAnchorPage anchorPage)
		{
			return (anchorPage == LantavoAnchorPage.TopLeft) || (anchorPage == LantavoAnchorPage.CenterLeft) || (anchorPage == LantavoAnchorPage.BottomLeft);
		}

		/// <summary>
		/// Determines whether the anchor point represents the bottom page.
		/// </summary>
		/// <param name="anchorPage">Specifies the anchor point.</param>
		/// <returns>Returns a value indicating whether the anchor point represents the bottom page.</returns>
		public static bool IsAnchorPageBottom(this LantavoAnchorPage anchorPage)
		{
			return (anchorPage == LantavoAnchorPage.BottomLeft) || (anchorPage == LantavoAnchorPage.BottomCenter) || (anchorPage == LantavoAnchorPage.BottomRight);
		}

		/// <summary>
		/// Determines whether the anchor point represents the right page.
		/// </summary>
		/// <param name="anchorPage">Specifies the anchor point.</param>
		/// <returns>Returns a value indicating whether the anchor point represents the right page.</returns>
		public static bool IsAnchorPageRight(this LantavoAnchorPage anchorPage)
		{
			return (anchorPage == LantavoAnchorPage.TopRight) || (anchorPage == LantavoAnchorPage.CenterRight) || (anchorPage == LantavoAnchorPage.BottomRight);
		}

		#endregion Anchoring

		#region 'ToSqlDateTime'

		/// <summary>
		/// Returns the datetime value respecting the range limits of the Entity Framework.
		/// </summary>
		/// <param name="value">Specifies the datetime value.</param>
		/// <param name="origin">Specifies the source code to check.</param>
		/// <returns>Returns a valid data time value for the Entity Framework.</returns>
		public static DateTime GetEfDateTime(this DateTime value, string origin)
		{
			return value.GetSqlDateTime(origin);
		}

		/// <summary>
		/// Returns the datetime value respecting the range limits of the Transact-SQL.
		/// </summary>
		/// <param name="value">Specifies the datetime value.</param>
		/// <param name="origin">Specifies the source code to check.</param>
		/// <returns>Returns a valid data time value for Transact-SQL.</returns>
		public static DateTime GetSqlDateTime(this DateTime value, string origin)
		{
			DateTime tMin = new DateTime(1753, 1, 1, 0, 0, 0, 000);
			DateTime tMax = new DateTime(9999, 12, 31, 23, 59, 59, 997);

			if (value < tMin)
			{
				TraceInvalidSqlDateTime(value, '<', tMin, origin);
				return tMin;
			}

			if (value > tMax)
			{
				TraceInvalidSqlDateTime(value, '>', tMax, origin);
				return tMax;
			}

			return value;
		}

		/// <summary>
		/// Traces an invalid datetime value for Transact-SQL.
		/// </summary>
		/// <param name="value">Specifies the value provided.</param>
		/// <param name="comparison">Specifies the comparison character.</param>
		/// <param name="limit">Specifies the limit.</param>
		/// <param name="origin">Specifies the source code flattened.</param>
		private static void TraceInvalidSqlDateTime(DateTime value, char comparison, DateTime limit, string origin)
		{
			if (origin != null)
			{
				LantavoTracer.TraceWarning("invalid datetime (Transact-SQL): {1} {2} {3}. origin: {0}", origin.FlatLine(), value, comparison, limit);
			}
		}

		#endregion 'ToSqlDateTime'

		#region File Access

		/// <summary>
		/// Reads the next part of the stream previously accessed by <paramref name="reader"/> until the linefeed character '\n' using a maximum number of byte determined by the capacity of the <see cref="Stream"/> and reports the number of bytes read into <paramref name="buffer"/>.
		/// </summary>
		/// <param name="reader">Specifies the reader to get the next part of the stream from.</param>
		/// <param name="buffer">Specifies the buffer to store read bytes in.</param>
		/// <param name="maxReadCount">Specifies the maximum number of bytes to read.</param>
		/// <returns>Returns the number of bytes read.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="reader"/> is <c>null</c>.</para>
		///         <para>- or -</para>
		///         <para><paramref name="buffer"/> is <c>null</c>.</para>
		/// </exception>
		/// <exception cref="InvalidOperationException">The stream is closed.</exception>
		/// <exception cref="IOException"><paramref name="maxReadCount"/> exceeds the capacity of the <see cref="Stream"/> managed by <paramref name="reader"/>.</exception>
		public static long ReadNextPart(this ILantavoFileStreamWrapper reader, LantavoBuffer buffer, int maxReadCount)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}

			byte b;
			bool doLoop = true;
			long nByte = 0;

			buffer.Reset();
			do
			{
				try
				{
					b = reader.ReadByte();
					nByte++;

					if (b != LantavoConstants.LineFeedInAscii)
					{
						doLoop = buffer.AddByte(b);
					}
					else
					{
						doLoop = false;
					}
				}
				catch (EndOfStreamException) // Is raised if reader is closed
				{
					doLoop = false;
				}
			} while (doLoop && ((maxReadCount == 0) || (nByte < maxReadCount)));

			return nByte;
		}

		/// <summary>
		/// Reads the next encoded string display.
		/// </summary>
		/// <param name="reader">Specifies the reader to get the string from.</param>
		/// <param name="buffer">Specifies the buffer to write the string to.</param>
		/// <param name="maxReadCount">Specifies the maximum allowed number of bytes to read for the string.</param>
		/// <returns>Returns the content of the buffer as encoded string.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="reader"/> is <c>null</c>.</para>
		///         <para>- or -</para>
		///         <para><paramref name="buffer"/> is <c>null</c>.</para>
		/// </exception>
		/// <exception cref="InvalidOperationException">The stream is closed.</exception>
		/// <exception cref="IOException"><paramref name="maxReadCount"/> exceeds the capacity of the <see cref="Stream"/> managed by <paramref name="reader"/>.</exception>
		public static string ReadEncodedLine(this ILantavoFileStreamWrapper reader, LantavoBuffer buffer, int maxReadCount)
		{
			reader.ReadNextPart(buffer, maxReadCount);
			return buffer.BufferAsEncodedString;
		}

		#endregion File Access

		#region Misc

		/// <summary>
		/// Returns whether the communication of the given printer type is offline.
		/// </summary>
		/// <param name="serverType">Specifies the printer type.</param>
		/// <returns>Returns a value indicating whether the communication of the given printer type is offline.</returns>
		/// <remarks>To be used in conjunction with LantavoOfflineManager.Initialize()</remarks>
		public static bool IsOffline(this LantavoServerType serverType)
		{
			return serverType.IsOfflineWithoutPrint() || serverType.IsOfflineWithPrint();
		}

		/// <summary>
		/// Returns whether the communication of the given printer type is offline without printing support.
		/// </summary>
		/// <param name="serverType">Specifies the printer type.</param>
		/// <returns>Returns a value indicating whether the communication of the given printer type is offline without printing support.</returns>
		/// <remarks>To be used in conjunction with LantavoOfflineManager.Initialize()</remarks>
		public static bool IsOfflineWithoutPrint(this LantavoServerType serverType)
		{
			return ((serverType == LantavoServerType.ClientOffline) || (serverType == LantavoServerType.ClientScanOnly));
		}

		/// <summary>
		/// Returns whether the communication of the given printer type is offline with printing support.
		/// </summary>
		/// <param name="serverType">Specifies the printer type.</param>
		/// <returns>Returns a value indicating whether the communication of the given printer type is offline with printing support.</returns>
		/// <remarks>To be used in conjunction with LantavoOfflineManager.Initialize()</remarks>
		public static bool IsOfflineWithPrint(this LantavoServerType serverType)
		{
			return (serverType == LantavoServerType.ClientPrintDemo);
		}

		/// <summary>
		/// Returns whether the given printer type is in standalone mode.
		/// </summary>
		/// <param name="serverType">Specifies the printer type.</param>
		/// <returns>Returns a value indicating whether the given printer type is in standalone mode.</returns>
		/// <remarks>To be used in conjunction with LantavoOfflineManager.Initialize()</remarks>
		public static bool IsStandalone(this LantavoServerType serverType)
		{
			return (serverType == LantavoServerType.ClientPrintDemo) || (serverType == LantavoServerType.ClientScanOnly);
		}

		/// <summary>
		/// Does nothing.
		/// </summary>
		public static void DoNothing()
		{/* do nothing */}

		/// <summary>
		/// Does nothing.
		/// </summary>
		public static void DoNothing<T1>(T1 parameter)
		{/* do nothing */}

		/// <summary>
		/// Does nothing.
		/// </summary>
		public static void DoNothing<T1, T2>(T1 parameter1, T2 parameter2)
		{/* do nothing */}

		/// <summary>
		/// Does nothing.
		/// </summary>
		public static void DoNothing<T1, T2, T3>(T1 parameter1, T2 parameter2, T3 parameter3)
		{/* do nothing */}

		/// <summary>
		/// Rounds the value to use for calculations and others.
		/// </summary>
		/// <param name="value">Specifies the value to round.</param>
		/// <returns>Returns the value rounded.</returns>
		public static double RoundDouble(double value)
		{
			return Math.Round(value, 5, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Rounds the value to use for calculations and others.
		/// </summary>
		/// <param name="value">Specifies the value to round.</param>
		/// <returns>Returns the value rounded.</returns>
		public static double? RoundDouble(double? value)
		{
			return value.HasValue ? RoundDouble(value.Value) : null;
		}

		/// <summary>
		/// Determines whether the value is near zero within the specified threshold.
		/// </summary>
		/// <param name="value">Specifies the value to compare with zero.</param>
		/// <param name="threshold">Specifies the threshold.</param>
		/// <returns>Returns a value indicating whether the value is almost zero.</returns>
		public static bool AlmostNull(this double value, double threshold)
		{
			return Math.Abs(value) < Math.Abs(threshold);
		}

		/// <summary>
		/// determines whether the value is equal to a compare value within the specified threshold.
		/// </summary>
		/// <param name="value">Specifies the value to compare to the search value.</param>
		/// <param name="compare">Specifies the value to compare with the value to compare.</param>
		/// <param name="threshold">Specifies the threshold in relation to the comparison value.</param>
		/// <returns>Returns a value indicating whether the values are equal within the threshold.</returns>
		public static bool AlmostEquals(this double value, double compare, double threshold)
		{
			return Math.Abs(value - compare) < Math.Abs(threshold);
		}

		/// <summary>
		/// determines whether the value is equal to a compare value within the specified threshold.
		/// </summary>
		/// <param name="value">Specifies the value to compare to the search value.</param>
		/// <param name="compare">Specifies the value to compare with the value to compare.</param>
		/// <param name="threshold">Specifies the threshold in relation to the comparison value.</param>
		/// <returns>Returns a value indicating whether the values are equal within the threshold.</returns>
		public static bool AlmostEquals(this double? value, double? compare, double threshold)
		{
			if (((value == null) && (compare == null)) || (((value != null) && (compare != null)) && (Math.Abs(value.Value - compare.Value) < Math.Abs(threshold))))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// determines whether the value is equal to a compare value within the specified threshold.
		/// </summary>
		/// <param name="value">Specifies the value to compare to the search value.</param>
		/// <param name="compare">Specifies the value to compare with the value to compare.</param>
		/// <param name="threshold">Specifies the threshold in relation to the comparison value.</param>
		/// <returns>Returns a value indicating whether the values are equal within the threshold.</returns>
		public static bool AlmostEquals2(this double value, double compare, double threshold)
		{
			return Math.Abs(value - compare) < Math.Abs(threshold * value);
		}

		/// <summary>
		/// Returns the message and the type of an exception as a single line.
		/// </summary>
		/// <param name="exception">Specifies the exception to get the message from.</param>
		/// <returns>Returns the message followed by the type of the exception.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="exception"/> is null.</exception>
		public static string MessageAndType(this Exception exception)
		{
			if (exception == null)
			{
				throw new ArgumentNullException("exception");
			}

			return InvariantFormat("{0} [{1}]", exception.Message, exception.GetType()).FlatLine();
		}

		/// <summary>
		/// Disposes a disposable object.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the object. It must be a reference type.</typeparam>
		/// <param name="value">Specifies the instance to dispose.</param>
		public static void DisposeIfDisposable<T>(this T value) where T : class
		{
			if (value is IDisposable disposable)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Gets the applications current value in the range of the given values limit one and two.
		/// </summary>
		/// <param name="valueToCheck">The value of the current object.</param>
		/// <param name="valueLimit1">The first range limit.</param>
		/// <param name="valueLimit2">The second range limit (range limits are pair position in any order).</param>
		/// <returns>Returns the value to check if it is lower then value limit 1 its value is the smaller one and vice versa. Returns value to check if between range limits.</returns>
		public static double GetValueInRange(double valueToCheck, double valueLimit1, double valueLimit2)
		{
			if (valueLimit1 < valueLimit2)
			{
				return (valueToCheck < valueLimit1) ? valueLimit1 : ((valueToCheck > valueLimit2) ? valueLimit2 : valueToCheck);
			}
			else
			{
				return (valueToCheck < valueLimit2) ? valueLimit2 : ((valueToCheck > valueLimit1) ? valueLimit1 : valueToCheck);
			}
		}

		/// <summary>
		/// Gets a valid range value. Starts the range check from valueLimit1 to valueLimit2.
		/// </summary>
		/// <param name="valueToCheck">The value to check.</param>
		/// <param name="valueLimit1">The range value limit 1.</param>
		/// <param name="valueLimit2">The range value limit 2.</param>
		/// <returns><c>true</c> if the <paramref name="valueToCheck"/> is between the theshold of <paramref name="valueLimit1"/> and <paramref name="valueLimit2"/>, otherwise <c>false</c>.</returns>
		public static bool IsValueInRange(double valueToCheck, double valueLimit1, double valueLimit2)
		{
			if (valueLimit1 < valueLimit2)
			{
				return (valueToCheck >= valueLimit1) && (valueToCheck <= valueLimit2);
			}
			else
			{
				return (valueToCheck >= valueLimit2) && (valueToCheck <= valueLimit1);
			}
		}

		/// <summary>
		/// Gets a valid range value. Starts the range check from valueLimit1 to valueLimit2.
		/// </summary>
		/// <param name="valueToCheck">The value to check.</param>
		/// <param name="valueLimit1">The range value limit 1.</param>
		/// <param name="valueLimit2">The range value limit 2.</param>
		/// <returns><c>true</c> if the <paramref name="valueToCheck"/> is between the theshold of <paramref name="valueLimit1"/> and <paramref name="valueLimit2"/>, otherwise <c>false</c>.</returns>
		public static bool IsValueInRange(int valueToCheck, int valueLimit1, int valueLimit2)
		{
			if (valueLimit1 < valueLimit2)
			{
				return (valueToCheck >= valueLimit1) && (valueToCheck <= valueLimit2);
			}
			else
			{
				return (valueToCheck >= valueLimit2) && (valueToCheck <= valueLimit1);
			}
		}

		/// <summary>
		/// Converts an instance of the first type to an instance of the second type.
		/// </summary>
		/// <typeparam name="TFrom">Specifies the type of the source.</typeparam>
		/// <typeparam name="TTo">Specifies the type to convert to.</typeparam>
		/// <param name="value">Specifies the value to convert.</param>
		/// <returns>Returns the converted instance.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException"><paramref name="value"/> is is not an enumerated constant. -or- The <typeparamref name="TFrom"/> or <typeparamref name="TTo"/> type is not an enumeration.</exception>
		public static TTo Convert<TFrom, TTo>(TFrom value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			string? name = Enum.GetName(typeof(TFrom), value);
			if (name == null)
			{
				throw new ArgumentException("The value is not an enumerated constant.", "value");
			}

			return (TTo)Enum.Parse(typeof(TTo), name, /*ignoreCase*/ false);
		}

		/// <summary>
		/// Reverses the bits of a <see cref="ushort"/> value.
		/// </summary>
		/// <param name="value">Specifies the value.</param>
		/// <returns>Returns the value with reversed bits.</returns>
		public static ushort ReverseBits(ushort value)
		{
			ushort integer = 0;
			ushort tmp = value;
			for (int n = 0; n < 16; n++)
			{
				integer <<= 1;
				integer |= (ushort)(tmp & 0x0001);
				tmp >>= 1;
			}

			return integer;
		}

		/// <summary>
		/// Determines whether two arrays are equal.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the first array.</typeparam>
		/// <param name="first">Specifies the first array.</param>
		/// <param name="second">Specifies the second array.</param>
		/// <returns>Returns a value indicating whether the arrays are equal.</returns>
		public static bool ArraysEqual<T>(this T[] first, T[]? second)
		{
			return first.ArraysEqual(second, null);
		}

		/// <summary>
		/// Determines whether two arrays are equal.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the first array.</typeparam>
		/// <param name="first">Specifies the first array.</param>
		/// <param name="second">Specifies the second array.</param>
		/// <param name="comparer">Specifies a comparer.</param>
		/// <returns>Returns a value indicating whether the arrays are equal.</returns>
		public static bool ArraysEqual<T>(this T[]? first, T[]? second, IEqualityComparer<T>? comparer)
		{
			if (first == second)
			{
				return true;
			}
			else if (first == null || second == null)
			{
				return false;
			}
			else if (first.Length != second.Length)
			{
				return false;
			}

			return first.SequenceEqual(second, comparer);
		}

		/// <summary>
		/// Copies the given array.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the array.</typeparam>
		/// <param name="array">Specifies the array to copy.</param>
		/// <returns>Returns a copy of the given array.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="array"/> is <c>null</c>.</exception>
		public static T[] ArrayCopy<T>(this T[] array)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}

			T[] ret = null!;

			if (array != null)
			{
				ret = new T[array.Length];
				Array.Copy(array, ret, array.Length);
			}

			return ret;
		}

		/// <summary>
		/// Concatenats two byte arrays.
		/// </summary>
		/// <param name="byteArrayFirst">Represents the first array, which contains the first part of the bytes.</param>
		/// <param name="byteArraySecond">Represents the second array, which contains the second part of the bytes.</param>
		/// <returns>Returns a new byte array, which contains the bytes of the first and the second one in the correct order.</returns>
		/// <exception cref="ArgumentNullException">
		///         <para><paramref name="byteArrayFirst"/> is <c>null</c>.</para>
		///         <para>-or-</para>
		///         <para><paramref name="byteArraySecond"/> is <c>null</c>.</para>
		/// </exception>
		public static byte[]? ConcatByteArray(byte[]? byteArrayFirst, byte[]? byteArraySecond)
		{
			if (byteArrayFirst == null)
			{
				throw new ArgumentNullException("byteArrayFirst");
			}
			if (byteArraySecond == null)
			{
				throw new ArgumentNullException("byteArraySecond");
			}

			byte[] ret = new byte[byteArrayFirst.Length + byteArraySecond.Length];

			System.Buffer.BlockCopy(byteArrayFirst, 0, ret, 0, byteArrayFirst.Length);
			System.Buffer.BlockCopy(byteArraySecond, 0, ret, byteArrayFirst.Length, byteArraySecond.Length);

			return ret;
		}

		/// <summary>
		/// Checks if a string is a valid file name.
		/// </summary>
		/// <param name="value">Represents the string value to check.</param>
		/// <returns>Returns true in case of being a valid file name.</returns>
		public static bool IsValidFileName(this string? value)
		{
			bool returnValue;
			if ((value != null) && (string.IsNullOrWhiteSpace(value) == false))
			{
				string name = value.ToUpperInvariant();
				returnValue = true;
				foreach (char testChar in Path.GetInvalidFileNameChars())
				{
					if (name.Contains(testChar.ToString(CultureInfo.InvariantCulture)))
					{
						returnValue = false;
						break;
					}
				}
			}
			else
			{
				returnValue = false;
			}

			return returnValue;
		}

		/// <summary>
		/// Casts a valid filename that only contains UPPER case letters, if not null or white space, and converts invalid filename char to the given char.
		/// </summary>
		/// <param name="value">Represents the filename to cast.</param>
		/// <param name="exchangeChar">Represents the exchange character.</param>
		/// <returns>Returns a valid filename.</returns>
		public static string GetValidFileName(this string? value, char exchangeChar)
		{
			string returnValue = string.Empty;
			if (string.IsNullOrWhiteSpace(value) == false)
			{
				char[] replaceArray = Path.GetInvalidFileNameChars();
				if (replaceArray.Contains(exchangeChar) == false)
				{
					returnValue = value!.ToUpperInvariant();
					foreach (char replaceChar in replaceArray)
					{
						returnValue = returnValue.Replace(replaceChar, exchangeChar);
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Converts each byte value in the array to its hexadecimal string representation, using '0','1','2', ..., 'e','f' for hexadecimal digits. If <paramref name="delimiter"/> is not null, the array is split into single bytes and the digits are interspersed with the delimiter.<br/>If <paramref name="valueArray"/> is <c>null</c>, "&lt;null&gt;" is returned. If <paramref name="valueArray"/> is <c>empty</c>, "&lt;empty&gt;" is returned.
		/// </summary>
		/// <param name="valueArray">Specifies the array containing the byte values.</param>
		/// <param name="delimiter">Specifies the delimiter to intersperse the result.</param>
		/// <returns>Returns the string representing the byte array.</returns>
		/// <example>If <paramref name="valueArray"/> is <c>{ 0x7d, 0xa6, 0x34, 0xc0, 0xff, 0x00 }</c>, and <paramref name="delimiter"/> is <c>":"</c>, this example displays "7d:a6:34:c0:ff:00".
		/// <code>
		/// byte[] valueArray = { 0x7d, 0xa6, 0x34, 0xc0, 0xff, 0x00 };
		/// Console.WriteLine(valueArray.ByteArrayToHexString(":"));
		/// // The example displays the following output:
		/// // 7d:a6:34:c0:ff:00
		/// </code></example>
		/// <example>If <paramref name="valueArray"/> is <c>{ 0x7d, 0xa6, 0x34, 0xc0, 0xff, 0x00 }</c>, and <paramref name="delimiter"/> is <c>""</c> (<c>string.Empty</c>), this example displays "7da634c0ff00".
		/// <code>
		/// byte[] valueArray = { 0x7d, 0xa6, 0x34, 0xc0, 0xff, 0x00 };
		/// Console.WriteLine(valueArray.ByteArrayToHexString(string.Empty));
		/// // The example displays the following output:
		/// // 7da634c0ff00
		/// </code></example>
		/// <example>If <paramref name="valueArray"/> is <c>{ 0x7d, 0xa6, 0x34, 0xc0, 0xff, 0x00 }</c>, and <paramref name="delimiter"/> is <c>null</c>, this example displays "7da634c0ff00".
		/// <code>
		/// byte[] valueArray = { 0x7d, 0xa6, 0x34, 0xc0, 0xff, 0x00 };
		/// Console.WriteLine(valueArray.ByteArrayToHexString(null));
		/// // The example displays the following output:
		/// // 7da634c0ff00
		/// </code></example>
		/// <example>If <paramref name="valueArray"/> is <c>{}</c>, and <paramref name="delimiter"/> is <c>":"</c>, this example displays "&lt;empty&gt;".
		/// <code>
		/// byte[] valueArray = { };
		/// Console.WriteLine(valueArray.ByteArrayToHexString(":"));
		/// // The example displays the following output:
		/// // &lt;empty&gt;
		/// </code></example>
		/// <example>If <paramref name="valueArray"/> is <c>null</c>, and <paramref name="delimiter"/> is <c>":"</c>, this example displays "&lt;null&gt;".
		/// <code>
		/// byte[] valueArray = null;
		/// Console.WriteLine(valueArray.ByteArrayToHexString(":"));
		/// // The example displays the following output:
		/// // &lt;null&gt;
		/// </code></example>
		public static string ByteArrayToHexString(this byte[]? valueArray, string? delimiter)
		{
			if (valueArray == null)
			{
				return "<null>";
			}
			if (valueArray.Length == 0)
			{
				return "<empty>";
			}
			if (delimiter == null)
			{
				return String.Join(String.Empty, valueArray.Select(singleValue => String.Format(CultureInfo.InvariantCulture, "{0:x2}", singleValue)).ToList());
			}

			StringBuilder builder = valueArray.Aggregate(new StringBuilder(valueArray.Length * (2 + (delimiter.Length * 2))), (current, singleValue) => current.AppendFormat(CultureInfo.InvariantCulture, "{0:x2}", singleValue).Append(delimiter));
			return builder.ToString(0, builder.Length - delimiter.Length);
		}

		/// <summary>
		/// Converts each byte value in the array to its three digit decimal string representation. If <paramref name="delimiter"/> is not null, the array is split into single bytes and the digits are interspersed with the delimiter.<br/>If <paramref name="valueArray"/> is <c>null</c>, "&lt;null&gt;" is returned. If <paramref name="valueArray"/> is <c>empty</c>, "&lt;empty&gt;" is returned.
		/// </summary>
		/// <param name="valueArray">Specifies the array containing the byte values.</param>
		/// <param name="delimiter">Specifies the delimiter to intersperse the result.</param>
		/// <returns>Returns the string representing the byte array.</returns>
		/// <example>If <paramref name="valueArray"/> is <c>{ 125, 166, 52, 192, 255, 0 }</c>, and <paramref name="delimiter"/> is <c>":"</c>, this example displays "125:166:052:192:255:000".
		/// <code>
		/// byte[] valueArray = { 125, 166, 52, 192, 255, 0 };
		/// Console.WriteLine(valueArray.ByteArrayToDecString(":"));
		/// // The example displays the following output:
		/// // 125:166:052:192:255:000
		/// </code></example>
		/// <example>If <paramref name="valueArray"/> is <c>{ 125, 166, 52, 192, 255, 0 }</c>, and <paramref name="delimiter"/> is <c>""</c> (<c>string.Empty</c>), this example displays "125166052192255000".
		/// <code>
		/// byte[] valueArray = { 125, 166, 52, 192, 255, 0 };
		/// Console.WriteLine(valueArray.ByteArrayToDecString(string.Empty));
		/// // The example displays the following output:
		/// // 125166052192255000
		/// </code></example>
		/// <example>If <paramref name="valueArray"/> is <c>{ 125, 166, 52, 192, 255, 0 }</c>, and <paramref name="delimiter"/> is <c>null</c>, this example displays "125166052192255000".
		/// <code>
		/// byte[] valueArray = { 125, 166, 52, 192, 255, 0 };
		/// Console.WriteLine(valueArray.ByteArrayToDecString(null));
		/// // The example displays the following output:
		/// // 125166052192255000
		/// </code></example>
		/// <example>If <paramref name="valueArray"/> is <c>{}</c>, and <paramref name="delimiter"/> is <c>":"</c>, this example displays "&lt;empty&gt;".
		/// <code>
		/// byte[] valueArray = { };
		/// Console.WriteLine(valueArray.ByteArrayToDecString(":"));
		/// // The example displays the following output:
		/// // &lt;empty&gt;
		/// </code></example>
		/// <example>If <paramref name="valueArray"/> is <c>null</c>, and <paramref name="delimiter"/> is <c>":"</c>, this example displays "&lt;null&gt;".
		/// <code>
		/// byte[] valueArray = null;
		/// Console.WriteLine(valueArray.ByteArrayToDecString(":"));
		/// // The example displays the following output:
		/// // &lt;null&gt;
		/// </code></example>
		public static string ByteArrayToDecString(this byte[]? valueArray, string? delimiter)
		{
			if (valueArray == null)
			{
				return "<null>";
			}
			if (valueArray.Length == 0)
			{
				return "<empty>";
			}
			if (delimiter == null)
			{
				return String.Join(String.Empty, valueArray.Select(singleValue => String.Format(CultureInfo.InvariantCulture, "{0:d3}", singleValue)).ToList());
			}

			StringBuilder builder = valueArray.Aggregate(new StringBuilder(valueArray.Length * (3 + (delimiter.Length * 2))), (current, singleValue) => current.AppendFormat(CultureInfo.InvariantCulture, "{0:d3}", singleValue).Append(delimiter));
			return builder.ToString(0, builder.Length - delimiter.Length);
		}

		/// <summary>
		/// Converts two 64-bit values to a <see cref="Guid"/>.
		/// </summary>
		/// <param name="values">Specifies a tuple of two 64-bit values.</param>
		/// <returns>Returns the <see cref="Guid"/> composed of the two values of the <see cref="Tuple{T1, T2}.Item1"/> and <see cref="Tuple{T1, T2}.Item2"/> elements.</returns>
		public static Guid LongsToGuid(Tuple<long, long>? values)
		{
			values ??= new Tuple<long, long>(0, 0);
			return LongsToGuid(values.Item1, values.Item2);
		}

		/// <summary>
		/// Converts two 64-bit values to a <see cref="Guid"/>.
		/// </summary>
		/// <param name="value1">Specifies the first 64-bit value.</param>
		/// <param name="value2">Specifies the second 64-bit value.</param>
		/// <returns>Returns the <see cref="Guid"/> composed of the two values.</returns>
		public static Guid LongsToGuid(long value1, long value2)
		{
			byte[] buffer = new byte[16];
			BitConverter.GetBytes(value1).CopyTo(buffer, 0);
			BitConverter.GetBytes(value2).CopyTo(buffer, 8);
			return new Guid(buffer);
		}

		/// <summary>
		/// Converts a <see cref="Guid"/> to two 64-bit values.
		/// </summary>
		/// <param name="guid">Specifies the <see cref="Guid"/>.</param>
		/// <returns>Returns a tuple containing the 64-bit values.</returns>
		public static Tuple<long, long>? GuidToLongs(Guid guid)
		{
			byte[] buffer = guid.ToByteArray();
			long first = BitConverter.ToInt64(buffer, 0);
			long second = BitConverter.ToInt64(buffer, 8);
			return new Tuple<long, long>(first, second);
		}

		/// <summary>
		/// Returns an invariant string representation of a <see cref="DateTime"/> value.
		/// </summary>
		/// <param name="dateTime">Specifies the <see cref="DateTime"/> value to be converted to string.</param>
		/// <param name="precision">
		/// Specifies the number of seconds fractions (from -1 to 7), where "-1" means only
		/// 1/1000 second.
		/// </param>
		/// <param name="forFileName">Specifies whether a ISO 8601 conformant string or a file name conformant string should be returned.</param>
		/// <returns>Returns an invariant string representation of a <see cref="DateTime"/> value.</returns>
		public static string ToStringInvariant(this DateTime dateTime, int precision, bool forFileName)
		{
			if (precision < -1 || precision > 7)
			{
				throw new ArgumentOutOfRangeException("precision", precision, "The precision for displaying fractions of seconds is out of range (-1 to 7).");
			}

			return dateTime.ToString((forFileName ? "yyyy-MM-dd_HH-mm-ss_fffffff" : "yyyy-MM-dd HH:mm:ss.fffffff").Substring(0, 27 - (precision > 0 ? 7 - precision : (precision == 0 ? 8 : 11))), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Sets the values of the destination list equal to the values of the source list.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the lists.</typeparam>
		/// <param name="sourceList">Specifies the list which values should be copied to the destination list.</param>
		/// <param name="destinationList">Specifies the list to be filled by the values of the source list.</param>
		/// <returns>Returns the modified destination list, or <c>null</c> if <paramref name="sourceList"/> is null.</returns>
		public static List<T>? CopyValueList<T>(this List<T>? sourceList, List<T> destinationList) where T : struct
		{
			if (sourceList != null)
			{
				if (destinationList != null)
				{
					destinationList.Clear();
				}
				else
				{
					destinationList = new List<T>();
				}

				destinationList.AddRange(sourceList);
			}
			else
			{
				if (destinationList != null)
				{
					destinationList = null!;
				}
			}

			return destinationList;
		}

		/// <summary>
		/// Sets the values of the destination <see cref="ObservableCollection{T}"/> equal to the values of the source <see cref="ObservableCollection{T}"/>.
		/// </summary>
		/// <typeparam name="T">Specifies the type of the items in the collections.</typeparam>
		/// <param name="sourceList">Specifies the collection which values should be copied to the destination collection.</param>
		/// <param name="destinationList">Specifies the collection to be filled by the values of the source collection.</param>
		/// <returns>Returns the modified destination collection, or <c>null</c> if <paramref name="sourceList"/> is null.</returns>
		public static ObservableCollection<T>? CopyValueList<T>(this ObservableCollection<T>? sourceList, ObservableCollection<T>? destinationList) where T : struct
		{
			if (sourceList != null)
			{
				if (destinationList != null)
				{
					destinationList.Clear();
				}
				else
				{
					destinationList = new ObservableCollection<T>();
				}

				foreach (T item in sourceList)
				{
					destinationList.Add(item);
				}
			}
			else
			{
				if (destinationList != null)
				{
					destinationList = null!;
				}
			}

			return destinationList;
		}

		/// <summary>
		/// Counts how many bits are set in a 32 bit integer.
		/// </summary>
		/// <param name="value">value Specifies the 32 bit integer to count bits set.</param>
		/// <returns>Returns the number of bits are set in the integer.</returns>
		/// <remarks>http://stackoverflow.com/questions/109023/how-to-count-the-number-of-set-bits-in-a-32-bit-integer</remarks>
		public static uint NumberOfSetBits(this uint value)
		{
			value -= (value >> 1) & 0x55555555;
			value = (value & 0x33333333) + ((value >> 2) & 0x33333333);
			return unchecked((((value + (value >> 4)) & 0x0F0F0F0F) * 0x01010101) >> 24);
		}

		/// <summary>
		/// A helper function to rotate given where each position is exchanged with its position incremented by 13 modulo 26.
		/// </summary>
		/// <returns>The array rotated by 13 positions.</returns>
		private static char[] CreateRot13Table()
		{
			char[] rot13Table = new char[65535];

			for (int index = 0; index < 65535; ++index)
			{
				rot13Table[index] = (char)index;
			}

			for (char letter = 'A'; letter <= 'Z'; ++letter)
			{
				rot13Table[letter] = (char)(letter <= 'M' ? letter + 13 : letter - 13);
			}

			for (char letter = 'a'; letter <= 'z'; ++letter)
			{
				rot13Table[letter] = (char)(letter <= 'm' ? letter + 13 : letter - 13);
			}

			return rot13Table;
		}

		/// <summary>
		/// Transform the given value with the encryption table.
		/// </summary>
		/// <param name="value">Specifies the value for the transformation.</param>
		/// <returns>
		/// Returns the transformed string with the character as defined by the
		/// transformation table or the default string if transformation fails.
		/// </returns>
		private static string SimpleTransform(string? value)
		{
			string returnValue;
			if (value != null)
			{
				try
				{
					returnValue = new string(value.ToCharArray().Select(c => _encryptionTable![c]).ToArray());
				}
				catch
				{
					returnValue = value!;
				}
			}
			else
			{
				return null!;
			}

			return returnValue;
		}

		/// <summary>
		/// Decrypts an encrypted string.
		/// </summary>
		/// <param name="encryptedText">Specifies the text encrypted by the <see cref="SimpleEncrypt"/> method.</param>
		/// <returns>Returns the decrypted string or the string itsels if arbitrary string was given.</returns>
		public static string? SimpleDecrypt(string? encryptedText)
		{
			if (_encryptionTable == null)
			{
				_encryptionTable = CreateRot13Table();
			}

			return SimpleTransform(encryptedText);
		}

		/// <summary>
		/// Encrypts a string by using an encryption table.
		/// </summary>
		/// <param name="originalText">Specifies string for decryption.</param>
		/// <returns>Return the string itself if a wrong transformation is descovered or the encrypted string.</returns>
		public static string? SimpleEncrypt(string? originalText)
		{
			if (_encryptionTable == null)
			{
				_encryptionTable = CreateRot13Table();
			}

			return SimpleTransform(originalText);
		}

		/// <summary>
		/// Converts a printer internal nonlinear value to a linear value.
		/// </summary>
		/// <param name="value">Specifies the value.</param>
		/// <returns>Returns a linear percentage value.</returns>
		public static double ValueFromNonlinear(double value)
		{
			return LantavoPrinterGamma.PrinterModifiedGamma(GAMMA, value / HUNDRED) * HUNDRED;
		}

		/// <summary>
		/// Converts a linear value to a printer internal nonlinear value.
		/// </summary>
		/// <param name="value">Specifies the value.</param>
		/// <returns>Returns a printer internal nonlinear percentage value.</returns>
		public static double ValueToNonlinear(double value)
		{
			return LantavoPrinterGamma.PrinterModifiedInvertedGamma(GAMMA, value / HUNDRED) * HUNDRED;
		}

		/// <summary>
		/// Transforms a SID provided as byte[] array to the string representation documented
		/// at http://technet.microsoft.com/en-us/library/cc961991.aspx
		/// </summary>
		/// <param name="value">Represents the data containing the SID.</param>
		/// <returns>Returns the transformed SID.</returns>
		/// <exception cref="ArgumentNullException">Thrown if the input is null.</exception>
		/// <exception cref="ArgumentException">
		///         <para>Thrown if the Length of the input is shorter then 8 Bytes.</para>
		///         <para>- or -</para>
		///         <para>Thrown if the input block is too small.</para>
		/// </exception>
		public static string ConvertSidByteArrayToSidString(this byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			if (value.Length < 8)
			{
				throw new ArgumentException("Byte array must consist of more or equal then 8 entries", "value");
			}

			if (value.Length < 8 + (value[1] * 4))
			{
				throw new ArgumentException("Byte array has too less entries", "value");
			}

			if (value.Length > 8 + (value[1] * 4))
			{
				LantavoTracer.TraceInfo(string.Format("Length ({0}) of byte-array is unexpected ({1})", value.Length, 8 + (value[1] * 4)));
			}

			StringBuilder stringBuilder = new StringBuilder();

			stringBuilder.Append("S");
			stringBuilder.Append("-");
			stringBuilder.Append(value[0]); // Revision

			/*
			 * The next 6 bytes (bytes 2-7) contain the identifier authority value.
			 * This value is stored in network order (big endian)
			 * where the most significant bytes are stored first.
			 * As a result, the 6 bytes are contiguous as a 48-bit integer.
			 */
			stringBuilder.Append("-");
			stringBuilder.Append(value.BytesToInt64(2, 6));

			for (int i = 0; i < value[1]; i++)
			{
				stringBuilder.Append("-");

				stringBuilder.Append(value.BytesToInt64Reverse(8 + (i * 4), 4));
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// http://technet.microsoft.com/en-us/library/cc961991.aspx
		/// </summary>
		/// <param name="value">Representing a SID.</param>
		/// <exception cref="ArgumentNullException">Thrown if the input is null.</exception>
		/// <returns>Returns the transformed SID.</returns>
		/// <exception cref="ArgumentException">
		///         <para>Thrown if the string consists of more than 15 sub-IDs.</para>
		///         <para>- or -</para>
		///         <para>Thrown if the revision value of the string is unexpected large.</para>
		///         <para>- or -</para>
		///         <para>Thrown if the authority value of the string is unexpected large.</para>
		///         <para>- or -</para>
		///         <para>Thrown if the string is empty or consists only of white-space characters.</para>
		/// </exception>
		public static byte[] ConvertSidStringToSidByteArray(this string value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			if (string.IsNullOrWhiteSpace(value))
			{
				throw new ArgumentException("String is empty or consists only of white-space characters", "value");
			}

			string[] valueSplit = value.Split(new char[] { '-' });
			int numberOfSubIds = valueSplit.Length - 3;

			if ((numberOfSubIds < 0) || (numberOfSubIds > 15))
			{
				throw new ArgumentException("String has an unexpected number if sub-IDs", "value");
			}

			if (valueSplit[0] != "S")
			{
				LantavoTracer.TraceWarning("String has an unexpected starting sequence");
			}

			List<byte> returnValue = new List<byte>();
			uint revision = System.Convert.ToUInt32(valueSplit[1], CultureInfo.InvariantCulture);

			if (revision > 255)
			{
				throw new ArgumentException("String has an unexpected revision value", "value");
			}

			if (revision != 1)
			{
				LantavoTracer.TraceWarning("String has an unexpected revision value");
			}

			returnValue.Add((byte)revision);
			returnValue.Add((byte)numberOfSubIds);

			ulong authority = System.Convert.ToUInt64(valueSplit[2], CultureInfo.InvariantCulture);

			if (authority > 281474976710655)
			{
				throw new ArgumentException("String has an unexpected authority value", "value");
			}

			byte[] authorityBytes = BitConverter.GetBytes((ulong)authority);
			byte[] authorityBytesSpecial = new byte[6];

			Array.ConstrainedCopy(authorityBytes, 0, authorityBytesSpecial, 0, authorityBytesSpecial.Length);
			Array.Reverse(authorityBytesSpecial);

			returnValue.AddRange(authorityBytesSpecial);

			for (int i = 0; i < numberOfSubIds; i++)
			{
				revision = System.Convert.ToUInt32(valueSplit[3 + i], CultureInfo.InvariantCulture);
				byte[] tempResult = System.BitConverter.GetBytes(revision);
				returnValue.AddRange(tempResult);
			}

			return returnValue.ToArray();
		}

		/// <summary>
		/// Transforms a SID provided as byte[] array to the 'SDDL' string representation.
		/// Please note: SDDL byte[] array is used for access controll list.
		/// </summary>
		/// <param name="data">Expects a byte[] array containing a SID.</param>
		/// <returns>Returns the SID.</returns>
		/// <exception cref="ArgumentNullException">Thrown if the input is null.</exception>
		public static string SidByteArrayToSDDLString(byte[]? data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			return System.BitConverter.ToString(data).Replace("-", @"\");
		}

		/// <summary>
		/// Converts a byte[] array to a long (int) value.
		/// Please Note: the byte[] array is parsed in network order (big endian)
		/// where the most significant bytes are stored first.
		/// </summary>
		/// <param name="value">Represents the SID.</param>
		/// <param name="offset">Represents the offset to start.</param>
		/// <param name="count">Represents the number of entries.</param>
		/// <returns>Returns the SID as long value.</returns>
		/// <exception cref="ArgumentNullException">Thrown if the input is null.</exception>
		/// <exception cref="ArgumentException">
		///         <para>Thrown if <paramref name="offset"/> is not in range.</para>
		///         <para>- or -</para>
		///         <para>Thrown if <paramref name="count"/> is not in range.</para>
		/// </exception>
		/// <exception cref="InvalidOperationException">Thrown if the input block is too small.</exception>
		public static long BytesToInt64(this byte[] value, int offset, int count)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (offset < 0 || offset >= value.Length)
			{
				throw new ArgumentException("Value is not in range", "offset");
			}
			if (count <= 0 || count > value.Length || count > 8)
			{
				throw new ArgumentException("Value is not in range", "count");
			}
			if ((count + offset) > value.Length)
			{
				throw new InvalidOperationException("Invalid combination of parameter");
			}

			int index = offset; // Start
			long result = 0;

			for (int i = 0; i < count; i++)
			{
				result = (result * 256) + value[index + i];
			}

			return result;
		}

		/// <summary>
		/// Converts a byte[] array to a long (int) value.
		/// Please Note: the byte[] array is parsed in the reverse order as you probably would expect.
		/// </summary>
		/// <param name="value">Represents the SID.</param>
		/// <param name="offset">Represents the offset to start.</param>
		/// <param name="count">Represents the number of entries.</param>
		/// <returns>Returns the SID as long value.</returns>
		/// <exception cref="ArgumentNullException">Thrown if the input is null.</exception>
		/// <exception cref="ArgumentException">
		///         <para>Thrown if <paramref name="offset"/> is not in range.</para>
		///         <para>- or -</para>
		///         <para>Thrown if <paramref name="count"/> is not in range.</para>
		/// </exception>
		/// <exception cref="InvalidOperationException">Thrown if the input block is too small.</exception>
		public static long BytesToInt64Reverse(this byte[] value, int offset, int count)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (offset < 0 || offset >= value.Length)
			{
				throw new ArgumentException("Value is not in range", "offset");
			}
			if (count <= 0 || count > value.Length || count > 8)
			{
				throw new ArgumentException("Value is not in range", "count");
			}
			if ((count + offset) > value.Length)
			{
				throw new InvalidOperationException("Invalid combination of parameter");
			}

			int index = (offset + count) - 1; // Start
			long result = 0;

			for (int i = 0; i < count; i++)
			{
				result = (result * 256) + value[index - i];
			}

			return result;
		}

		/// <summary>
		/// Converts a connection state value to a connection test status value.
		/// </summary>
		/// <param name="value">Specifies the value to convert.</param>
		/// <returns>Returns the converted value.</returns>
		public static LantavoConnectionTestState ConnectionStateToConnectionTestStatus(LantavoConnectionState value)
		{
			switch (value)
			{
				case LantavoConnectionState.Connected:
					return LantavoConnectionTestState.Succeeded;

				case LantavoConnectionState.Disconnected:
					return LantavoConnectionTestState.Unknown;

				case LantavoConnectionState.Connecting:
				case LantavoConnectionState.Disconnecting:
					return LantavoConnectionTestState.InProgress;

				case LantavoConnectionState.Error:
					return LantavoConnectionTestState.Failed;

				default:
					return LantavoConnectionTestState.Unknown;
			}
		}

		/// <summary>
		/// Takes the name of the person, concates it into two string, and returnes this as a tuple.
		/// </summary>
		/// <param name="name">Specifies a name to convert, e.g. givenName.</param>
		/// <returns>
		/// Returns a tuple, where Item1 is the first name of the person and Item2 the last name. If the name only
		/// contains one name, the result is an empty string for Item1.
		/// </returns>
		public static Tuple<string?, string?> NameToFirstAndLastName(string? name)
		{
			Tuple<string?, string?> nameVariables;
			if (string.IsNullOrWhiteSpace(name) == false)
			{
				string? tempLastName = null;
				string? tempFirstName = null;

				List<string> tempList = name!.Split(' ').ToList();

				if (tempList.Any())
				{
					tempLastName = tempList.Last();

					tempList.RemoveAt(tempList.Count - 1);

					tempFirstName = string.Join(" ", tempList);
				}

				nameVariables = new Tuple<string?, string?>(tempFirstName, tempLastName);
			}
			else
			{
				nameVariables = new Tuple<string?, string?>(string.Empty, string.Empty);
			}

			return nameVariables;
		}

		/// <summary>
		/// Executes a callback surrounded by tracing and console output of its result.
		/// </summary>
		/// <param name="traceDescription">Specifies a descriptive text for tracing.</param>
		/// <param name="tryingAgainLater">
		/// Specifies whether the failed operation should be executed later or is the callback
		/// reached its end.
		/// </param>
		/// <param name="callback">Specifies a callback to be run inside the tracing surroung.</param>
		/// <returns>Returns a value indicating whether the operation succeeded. Returns true, if <paramref name="callback"/> is <c>null</c>.</returns>
		public static bool ExecuteCallbackWithSurroundTracing(string traceDescription, bool tryingAgainLater, Func<bool>? callback)
		{
			if (callback == null)
			{
				return true;
			}

			LantavoTracer.TraceInfo("{0}.", traceDescription);
			bool hadSucceeded;
			string statusMessage;
			Exception? exception;

			try
			{
				hadSucceeded = callback();
				exception = null;
			}
			catch (Exception ex)
			{
				hadSucceeded = false;
				exception = ex;
			}

			if (hadSucceeded)
			{
				statusMessage = traceDescription + " succeeded.";
				LantavoNewTools.ConsoleWriteLine(statusMessage);
				LantavoTracer.TraceInfo(statusMessage);
			}
			else
			{
				statusMessage = traceDescription + " failed" + ((exception != null) ? " with exception:" : ".") + (tryingAgainLater ? "   (Trying again later.)" : "");

				if (exception != null)
				{
					LantavoNewTools.ConsoleWriteLine(ConsoleColor.Red, statusMessage);
					LantavoNewTools.ConsoleWriteLine(ConsoleColor.Red, exception.MessageAndType());
					LantavoTracer.TraceException(statusMessage);
					LantavoTracer.TraceException(exception);
				}
				else
				{
					LantavoNewTools.ConsoleWriteLine(ConsoleColor.Red, statusMessage);
					LantavoTracer.TraceError(statusMessage);
				}
			}

			return hadSucceeded;
		}
		#endregion Misc

		#endregion Methods

		#region Fields (2)

		/// <summary>
		/// Array holding the possible linebreak strings.
		/// </summary>
		private static readonly string[] LineBreakStringsArray = { "\r\n", "\r", "\n" };

		/// <summary>
		/// The encryption table used to encrypt and decrypt string.
		/// </summary>
		private static char[]? _encryptionTable = null;
		#endregion Fields (2)
	}
}
