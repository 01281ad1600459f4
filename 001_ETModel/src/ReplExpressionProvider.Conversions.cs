/*
 * Argument conversion, conversion costs and member-name lookup for a REPL expression evaluator.
 * MemberCatalog caches sorted member and method names and the op_Implicit operators of one type,
 * taking m_Lock each time. ExpressionParser scores each argument against a parameter type,
 * converts it, and ranks overloads by specificity. Scoring and conversion follow the same cost
 * ladder: 0 for an exact type, 1 for an assignable type or null, 2 for an enum or implicit numeric
 * change, 3 for a user-defined operator or a rebuilt collection, and 8 for an untyped syntax-only
 * value. A further 4 is added when only the runtime type of the value fits, and the declared type
 * does not.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace ETModel
{
	public sealed partial class ReplExpressionProvider : AReplCommandProvider
	{
		private sealed partial class MemberCatalog
		{
			public string[] GetMemberNames(bool includeNonPublic, bool staticMember)
			{
				// Packs the two flags into one cache key from 0 to 3. For example,
				// includeNonPublic true with instance members gives 2, and public static members
				// give 1.
				int key = (includeNonPublic ? 2 : 0) | (staticMember ? 1 : 0);
				// The lookup and the fill happen under one lock, so concurrent callers never add
				// the same key twice, which Add would reject by throwing. The cached array is
				// handed out as the same instance to every later caller with this key.
				lock (m_Lock)
				{
					if (m_MemberNames.TryGetValue(key, out var cached))
					{
						return cached;
					}
					HashSet<string> names = new(StringComparer.Ordinal);
					// DeclaredOnly makes each type in the hierarchy report only its own members,
					// and the HashSet merges names repeated across levels, such as an override and
					// its base.
					BindingFlags flags = BindingFlags.Public | (staticMember ? BindingFlags.Static : BindingFlags.Instance)
						| BindingFlags.DeclaredOnly
						| (includeNonPublic ? BindingFlags.NonPublic : BindingFlags.Default);
					foreach (Type current in GetBindingHierarchy(m_Type))
					{
						names.UnionWith(current.GetFields(flags).Select(member => member.Name));
						names.UnionWith(current.GetProperties(flags).Select(member => member.Name));
						// Special-name methods are left out, so property accessors and operator
						// methods do not show up beside their properties.
						names.UnionWith(current.GetMethods(flags).Where(member => !member.IsSpecialName).Select(member => member.Name));
					}
					// Nested type names come only from m_Type itself and not from its bases, and
					// they are listed only for static lookups.
					if (staticMember)
					{
						BindingFlags nestedTypeFlags = BindingFlags.Public | (includeNonPublic ? BindingFlags.NonPublic : BindingFlags.Default);
						names.UnionWith(m_Type.GetNestedTypes(nestedTypeFlags).Select(type => type.Name));
					}
					// Ordinal sorting gives a fixed order that does not depend on culture,
					// matching the ordinal comparer used for de-duplication.
					string[] sorted = names.OrderBy(name => name, StringComparer.Ordinal).ToArray();
					m_MemberNames.Add(key, sorted);
					return sorted;
				}
			}

			public string[] GetMethodNames(bool includeNonPublic, bool staticMethod)
			{
				// Uses the same 0 to 3 key packing as GetMemberNames, but in a separate cache, so
				// the two lists never mix.
				int key = (includeNonPublic ? 2 : 0) | (staticMethod ? 1 : 0);
				lock (m_Lock)
				{
					if (m_MethodNames.TryGetValue(key, out var cached))
					{
						return cached;
					}
					HashSet<string> names = new(StringComparer.Ordinal);
					BindingFlags flags = BindingFlags.Public | (staticMethod ? BindingFlags.Static : BindingFlags.Instance)
						| BindingFlags.DeclaredOnly
						| (includeNonPublic ? BindingFlags.NonPublic : BindingFlags.Default);
					foreach (Type current in GetBindingHierarchy(m_Type))
					{
						names.UnionWith(current.GetMethods(flags).Where(method => !method.IsSpecialName).Select(method => method.Name));
					}
					string[] sorted = names.OrderBy(name => name, StringComparer.Ordinal).ToArray();
					m_MethodNames.Add(key, sorted);
					return sorted;
				}
			}

			public MethodInfo[] FindImplicitConversionMethods()
			{
				lock (m_Lock)
				{
					// A null field means the operators have not been collected yet. An empty array
					// is cached too, so a type without operators is scanned only once.
					if (m_ImplicitConversionMethods != null)
					{
						return m_ImplicitConversionMethods;
					}
					List<MethodInfo> methods = new();
					foreach (Type current in GetBindingHierarchy(m_Type))
					{
						foreach (MethodInfo method in current.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
						{
							// Only implicit operators are gathered, matched by the op_Implicit
							// method name. Their return and parameter types are checked later by
							// FindUserDefinedImplicitConversionCore.
							if (method.Name == "op_Implicit")
							{
								methods.Add(method);
							}
						}
					}
					m_ImplicitConversionMethods = methods.ToArray();
					return m_ImplicitConversionMethods;
				}
			}
		}

		/// <summary>
		/// Read-only snapshot of three counts, set once by the constructor.
		/// </summary>
		internal readonly struct ExtensionBindingCacheDiagnostic
		{
			public readonly int CandidateCount;
			public readonly int GenericDefinitionCount;
			public readonly int ReceiverClosedCount;

			public ExtensionBindingCacheDiagnostic(int candidateCount, int genericDefinitionCount, int receiverClosedCount)
			{
				CandidateCount = candidateCount;
				GenericDefinitionCount = genericDefinitionCount;
				ReceiverClosedCount = receiverClosedCount;
			}
		}

		/// <summary>
		/// Cache key made of a member name and the two lookup flags. Equality and hashing are both
		/// ordinal, so names that differ only in case are distinct keys.
		/// </summary>
		private readonly struct MemberLookupKey : IEquatable<MemberLookupKey>
		{
			private readonly string m_Name;
			private readonly bool m_IncludeNonPublic;
			private readonly bool m_StaticMember;

			public MemberLookupKey(string name, bool includeNonPublic, bool staticMember)
			{
				m_Name = name;
				m_IncludeNonPublic = includeNonPublic;
				m_StaticMember = staticMember;
			}

			public bool Equals(MemberLookupKey other)
			{
				return m_IncludeNonPublic == other.m_IncludeNonPublic && m_StaticMember == other.m_StaticMember
					&& string.Equals(m_Name, other.m_Name, StringComparison.Ordinal);
			}

			public override bool Equals(object obj)
			{
				return obj is MemberLookupKey key && Equals(key);
			}

			public override int GetHashCode()
			{
				return HashCode.Combine(StringComparer.Ordinal.GetHashCode(m_Name), m_IncludeNonPublic, m_StaticMember);
			}
		}

		private sealed partial class ExpressionParser
		{
			private readonly ReplContext m_Context;
			private readonly string m_Text;
			private readonly bool m_IncludeNonPublic;
			private bool m_SyntaxOnly;
			private readonly ExpressionBudget m_Budget;
			private readonly LambdaLocalScope m_LambdaLocals;
			private bool m_CheckedArithmetic;
			private int m_Index;
			private int m_End;

			/// <summary>
			/// Computes the cost of converting without producing the converted value, except for
			/// enum and collection targets, where it runs TryConvertArgument and discards the
			/// result. By-ref parameter types are unwrapped first, and Nullable targets are also
			/// compared through their underlying type.
			/// </summary>
			internal bool TryScoreExpressionArgument(ExpressionValue value, Type targetType, out int cost)
			{
				cost = 0;
				Type sourceType = GetExpressionType(value);
				Type actualTarget = targetType.IsByRef ? targetType.GetElementType() : targetType;
				Type nonNullableTarget = Nullable.GetUnderlyingType(actualTarget) ?? actualTarget;
				// A syntax-only value carries no real object, so only its static type can be
				// judged. With no type at all it is accepted at cost 8.
				if (ReferenceEquals(value.Value, s_SyntaxOnlyValue))
				{
					if (sourceType == null)
					{
						cost = 8;
						return true;
					}
					Type nonNullableSource = Nullable.GetUnderlyingType(sourceType) ?? sourceType;
					if (actualTarget == sourceType)
					{
						return true;
					}
					if (actualTarget.IsAssignableFrom(sourceType))
					{
						cost = 1;
						return true;
					}
					if (Reflection.IsNumeric(nonNullableTarget) && Reflection.IsNumeric(nonNullableSource) && Reflection.IsImplictFrom(nonNullableTarget, nonNullableSource))
					{
						cost = 2;
						return true;
					}
					if (m_Budget.BindingScope.GetImplicitConversion(nonNullableSource, nonNullableTarget) != null)
					{
						cost = 3;
						return true;
					}
					return false;
				}
				// When a declared or inferred type exists, its checks run before the runtime value
				// is inspected. An exact type match costs 0 at once.
				if (sourceType != null)
				{
					if (actualTarget == sourceType)
					{
						return true;
					}
					// A typed null fits a target that accepts its type, or a Nullable whose
					// underlying type is that type. For example, a null of declared type int fits
					// int? at cost 1.
					if (value.Value == null)
					{
						Type nullableUnderlying = Nullable.GetUnderlyingType(actualTarget);
						if (!actualTarget.IsAssignableFrom(sourceType) && nullableUnderlying != sourceType)
						{
							return false;
						}
						cost = 1;
						return true;
					}
					Type nonNullableSource = Nullable.GetUnderlyingType(sourceType) ?? sourceType;
					// A user-defined operator on the declared type wins at cost 3 without the +4
					// runtime penalty.
					if (m_Budget.BindingScope.GetImplicitConversion(nonNullableSource, nonNullableTarget) != null)
					{
						cost = 3;
						return true;
					}
				}
				// Reached only when no type is known and the value is null. It is accepted for
				// Nullable and reference targets, but not for plain value types.
				if (value.Value == null)
				{
					cost = 1;
					return Nullable.GetUnderlyingType(actualTarget) != null || !actualTarget.IsValueType;
				}
				Type runtimeType = value.Value.GetType();
				if (actualTarget == runtimeType)
				{
					return AdjustRuntimeConversionCost(sourceType, actualTarget, 0, out cost);
				}
				if (actualTarget.IsAssignableFrom(runtimeType))
				{
					return AdjustRuntimeConversionCost(sourceType, actualTarget, 1, out cost);
				}
				// Enum targets are tried by really converting the value, so a string that names no
				// enum member, or a number that cannot change to the underlying type, makes the
				// match fail.
				if (nonNullableTarget.IsEnum)
				{
					if (!TryConvertArgument(value.Value, targetType, m_Budget.BindingScope, out _, out cost))
					{
						return false;
					}
					return AdjustRuntimeConversionCost(sourceType, actualTarget, cost, out cost);
				}
				if (Reflection.IsNumeric(nonNullableTarget) && Reflection.IsNumeric(runtimeType) && Reflection.IsImplictFrom(nonNullableTarget, runtimeType))
				{
					cost = 2;
					return AdjustRuntimeConversionCost(sourceType, actualTarget, cost, out cost);
				}
				if (m_Budget.BindingScope.GetImplicitConversion(runtimeType, nonNullableTarget) != null)
				{
					cost = 3;
					return AdjustRuntimeConversionCost(sourceType, actualTarget, cost, out cost);
				}
				// Strings are kept out of collection targets, but an array target still accepts
				// one. For example, a string "ab" declared as string, passed for char[], becomes a
				// two-element char array at cost 3, then 7 after the penalty.
				if (value.Value is not IEnumerable || (!actualTarget.IsArray && (value.Value is string || !IsSupportedCollectionTarget(actualTarget))))
				{
					return false;
				}
				return TryConvertArgument(value.Value, targetType, m_Budget.BindingScope, out _, out cost)
					&& AdjustRuntimeConversionCost(sourceType, actualTarget, cost, out cost);
			}

			/// <summary>
			/// Always returns true. It only adds 4 when the declared type could not be passed as
			/// is, which ranks a match that relies on the runtime type below one made on the
			/// declared type. For example, an int held in an object variable scores 0 against int,
			/// then 4.
			/// </summary>
			private static bool AdjustRuntimeConversionCost(Type expressionType, Type targetType, int sourceCost, out int adjustedCost)
			{
				adjustedCost = sourceCost;
				if (expressionType != null && targetType != expressionType && !targetType.IsAssignableFrom(expressionType))
				{
					adjustedCost += 4;
				}
				return true;
			}

			/// <summary>
			/// Accepts the same generic shapes that TryConvertCollectionArgument can build, so
			/// scoring and conversion agree on which collection targets work.
			/// </summary>
			private static bool IsSupportedCollectionTarget(Type targetType)
			{
				if (!targetType.IsGenericType || targetType.GetGenericArguments().Length != 1)
				{
					return false;
				}
				Type definition = targetType.GetGenericTypeDefinition();
				return definition == typeof(IEnumerable<>) || definition == typeof(ICollection<>) || definition == typeof(IList<>)
					|| definition == typeof(IReadOnlyCollection<>) || definition == typeof(IReadOnlyList<>)
					|| definition == typeof(ISet<>) || definition == typeof(List<>) || definition == typeof(HashSet<>);
			}

			/// <summary>
			/// Mirrors TryScoreExpressionArgument but returns the converted object. A syntax-only
			/// value always yields null as the converted result, with a cost from the same ladder.
			/// </summary>
			internal bool TryConvertExpressionArgument(ExpressionValue value, Type targetType, out object converted, out int cost)
			{
				Type sourceType = GetExpressionType(value);
				Type targetUnderlying = targetType.IsByRef ? targetType.GetElementType() : targetType;
				if (ReferenceEquals(value.Value, s_SyntaxOnlyValue))
				{
					if (sourceType == null)
					{
						converted = null;
						cost = 8;
						return true;
					}
					Type nonNullableTarget = Nullable.GetUnderlyingType(targetUnderlying) ?? targetUnderlying;
					Type nonNullableSource = Nullable.GetUnderlyingType(sourceType) ?? sourceType;
					if (targetUnderlying == sourceType)
					{
						converted = null;
						cost = 0;
						return true;
					}
					if (targetUnderlying.IsAssignableFrom(sourceType))
					{
						converted = null;
						cost = 1;
						return true;
					}
					if (Reflection.IsNumeric(nonNullableTarget) && Reflection.IsNumeric(nonNullableSource) && Reflection.IsImplictFrom(nonNullableTarget, nonNullableSource))
					{
						converted = null;
						cost = 2;
						return true;
					}
					if (m_Budget.BindingScope.GetImplicitConversion(nonNullableSource, nonNullableTarget) != null)
					{
						converted = null;
						cost = 3;
						return true;
					}
					converted = null;
					cost = 0;
					return false;
				}
				if (sourceType != null)
				{
					if (targetUnderlying == sourceType)
					{
						converted = value.Value;
						cost = 0;
						return true;
					}
					if (value.Value == null)
					{
						Type nullableUnderlying = Nullable.GetUnderlyingType(targetUnderlying);
						if (!targetUnderlying.IsAssignableFrom(sourceType) && nullableUnderlying != sourceType)
						{
							converted = null;
							cost = 0;
							return false;
						}
						converted = null;
						cost = 1;
						return true;
					}
					// With a known declared type, the operator is looked up from that type rather
					// than from the runtime type, so it is the same operator that the scoring step
					// found.
					if (value.Value != null && TryUserDefinedImplicitConversion(
						value.Value, sourceType, Nullable.GetUnderlyingType(targetUnderlying) ?? targetUnderlying,
						m_Budget.BindingScope, out converted))
					{
						cost = 3;
						return true;
					}
				}
				// The general fallback works from the runtime type of the value and applies to
				// untyped values and to typed ones that did not match above.
				if (!TryConvertArgument(value.Value, targetType, m_Budget.BindingScope, out converted, out cost))
				{
					return false;
				}
				// The same +4 penalty as AdjustRuntimeConversionCost, so the cost here equals the
				// score given for the same argument.
				if (sourceType != null && value.Value != null && targetUnderlying != sourceType && !targetUnderlying.IsAssignableFrom(sourceType))
				{
					cost += 4;
				}
				return true;
			}

			public static bool TryConvertArgument(object value, Type targetType, out object converted, out int cost)
			{
				// Without a binding scope, user-defined operators are found through
				// FindUserDefinedImplicitConversionCore, not through a scope's lookup.
				return TryConvertArgument(value, targetType, null, out converted, out cost);
			}

			private static bool TryConvertArgument(
				object value, Type targetType, ExpressionBindingScope bindingScope, out object converted, out int cost)
			{
				if (targetType.IsByRef)
				{
					targetType = targetType.GetElementType();
				}
				// Works on a Nullable target's underlying type for enum, numeric and operator
				// lookups, while exact and assignable checks still use the full target type.
				Type nullableUnderlying = Nullable.GetUnderlyingType(targetType);
				Type actualTarget = nullableUnderlying ?? targetType;
				if (value == null)
				{
					converted = null;
					cost = 1;
					// Null converts only to reference types and Nullable types. For example, null
					// passed for int fails, while null passed for int? succeeds at cost 1.
					return nullableUnderlying != null || !targetType.IsValueType;
				}
				Type sourceType = value.GetType();
				if (targetType == sourceType)
				{
					converted = value;
					cost = 0;
					return true;
				}
				if (targetType.IsAssignableFrom(sourceType))
				{
					converted = value;
					cost = 1;
					return true;
				}
				if (actualTarget.IsEnum)
				{
					try
					{
						// Strings are parsed by name, ignoring case, so "red" can bind to a member
						// named Red. Other values are first changed to the enum's underlying type
						// with the invariant culture, then wrapped.
						if (value is string text)
						{
							converted = Enum.Parse(actualTarget, text, true);
						}
						else
						{
							converted = Enum.ToObject(actualTarget, Convert.ChangeType(value, Enum.GetUnderlyingType(actualTarget), CultureInfo.InvariantCulture));
						}
						cost = 2;
						return true;
					}
					catch
					{
						converted = null;
						cost = 0;
						return false;
					}
				}
				// Only numeric pairs that Reflection.IsImplictFrom accepts are changed here. The
				// change uses the invariant culture, and a failure returns false.
				if (Reflection.IsNumeric(actualTarget) && Reflection.IsNumeric(sourceType) && Reflection.IsImplictFrom(actualTarget, sourceType))
				{
					try
					{
						converted = Convert.ChangeType(value, actualTarget, CultureInfo.InvariantCulture);
						cost = 2;
						return true;
					}
					catch
					{
						converted = null;
						cost = 0;
						return false;
					}
				}
				if (TryUserDefinedImplicitConversion(value, sourceType, actualTarget, bindingScope, out converted))
				{
					cost = 3;
					return true;
				}
				// Every element is converted on its own with the same rules. One failing element
				// fails the whole array, and the element costs are dropped, so the array as a
				// whole costs 3.
				if (targetType.IsArray && value is IEnumerable sourceArray)
				{
					object[] items = sourceArray.Cast<object>().ToArray();
					Type elementType = targetType.GetElementType();
					Array convertedArray = Array.CreateInstance(elementType, items.Length);
					for (int index = 0; index < items.Length; ++index)
					{
						if (!TryConvertArgument(items[index], elementType, bindingScope, out object convertedItem, out _))
						{
							converted = null;
							cost = 0;
							return false;
						}
						convertedArray.SetValue(convertedItem, index);
					}
					converted = convertedArray;
					cost = 3;
					return true;
				}
				if (value is IEnumerable enumerable && value is not string && TryConvertCollectionArgument(enumerable, targetType, bindingScope, out converted))
				{
					cost = 3;
					return true;
				}
				converted = null;
				cost = 0;
				return false;
			}

			private static bool TryUserDefinedImplicitConversion(
				object value, Type sourceType, Type targetType, ExpressionBindingScope bindingScope, out object converted)
			{
				converted = null;
				// A scope's cached lookup is used when one is given. Otherwise the search runs
				// directly.
				MethodInfo conversion = bindingScope == null
					? FindUserDefinedImplicitConversionCore(sourceType, targetType)
					: bindingScope.GetImplicitConversion(sourceType, targetType);
				if (conversion == null)
				{
					return false;
				}
				// Operators are static, so the call is made with no target and the value as the
				// single argument.
				converted = InvokeMember(conversion, null, new object[] { value });
				return true;
			}

			/// <summary>
			/// Looks for a single op_Implicit operator that returns exactly targetType and takes a
			/// parameter assignable from sourceType. It searches the source type's operators first,
			/// then the target type's, or only one set when both types are the same. It returns
			/// null when nothing fits or the choice is ambiguous.
			/// </summary>
			internal static MethodInfo FindUserDefinedImplicitConversionCore(Type sourceType, Type targetType)
			{
				MethodInfo firstMethod = null;
				Type firstParameterType = null;
				List<(MethodInfo Method, Type ParameterType)> methods = null;
				MethodInfo exactSourceMethod = null;
				bool hasAmbiguousExactSourceMethod = false;
				int candidateOwnerCount = sourceType == targetType ? 1 : 2;
				for (int ownerIndex = 0; ownerIndex < candidateOwnerCount; ownerIndex++)
				{
					Type ownerType = ownerIndex == 0 ? sourceType : targetType;
					MethodInfo[] candidates = FindImplicitConversionMethods(ownerType);
					for (int methodIndex = 0; methodIndex < candidates.Length; methodIndex++)
					{
						MethodInfo method = candidates[methodIndex];
						// Skips a method already collected, so an operator that is reached again
						// through the second owner is not counted twice.
						if (method.ReturnType != targetType || ContainsConversionCandidate(firstMethod, methods, method))
						{
							continue;
						}
						ParameterInfo[] parameters = GetMethodSignature(method).Parameters;
						if (parameters.Length != 1 || !parameters[0].ParameterType.IsAssignableFrom(sourceType))
						{
							continue;
						}

						Type parameterType = parameters[0].ParameterType;
						if (firstMethod == null)
						{
							firstMethod = method;
							firstParameterType = parameterType;

							if (firstParameterType == sourceType)
							{
								exactSourceMethod = method;
							}
						}
						else
						{
							// The list is created only when a second candidate appears, with the
							// first one placed at index 0. A lone candidate never allocates a
							// list.
							methods ??= new List<(MethodInfo, Type)> { (firstMethod, firstParameterType) };
							methods.Add((method, parameterType));
							if (parameterType == sourceType)
							{
								if (exactSourceMethod == null)
								{
									exactSourceMethod = method;
								}
								else
								{
									hasAmbiguousExactSourceMethod = true;
								}
							}
						}
					}
				}
				// A parameter exactly equal to sourceType beats every other candidate, but two
				// such exact parameters cancel out and the result is null.
				if (exactSourceMethod != null)
				{
					return hasAmbiguousExactSourceMethod ? null : exactSourceMethod;
				}
				if (methods == null)
				{
					return firstMethod;
				}

				// Chooses the candidate whose parameter type is assignable to every other
				// candidate's parameter. For example, with source Derived and operators taking
				// Base and object, Base wins. A second such candidate, or none at all, gives null.
				MethodInfo mostDerived = null;
				foreach ((MethodInfo Method, Type ParameterType) candidate in methods)
				{
					bool isMoreDerived = true;
					foreach ((MethodInfo other, Type otherParameterType) in methods)
					{
						if (candidate.Method != other && !otherParameterType.IsAssignableFrom(candidate.ParameterType))
						{
							isMoreDerived = false;
							break;
						}
					}
					if (!isMoreDerived)
					{
						continue;
					}
					if (mostDerived != null)
					{
						return null;
					}
					mostDerived = candidate.Method;
				}
				return mostDerived;
			}

			private static bool ContainsConversionCandidate(
				MethodInfo firstMethod, List<(MethodInfo Method, Type ParameterType)> candidates, MethodInfo method)
			{
				if (firstMethod == method)
				{
					return true;
				}
				if (candidates == null)
				{
					return false;
				}
				// Index 0 always holds firstMethod, which was checked above, so the scan starts at
				// 1.
				for (int index = 1; index < candidates.Count; index++)
				{
					if (candidates[index].Method == method)
					{
						return true;
					}
				}
				return false;
			}

			private static bool TryConvertCollectionArgument(
				IEnumerable source, Type targetType, ExpressionBindingScope bindingScope, out object converted)
			{
				converted = null;
				if (!targetType.IsGenericType || targetType.GetGenericArguments().Length != 1)
				{
					return false;
				}
				Type collectionType = targetType.GetGenericTypeDefinition();
				Type itemType = targetType.GetGenericArguments()[0];
				// Interface targets are built as List<T>, ISet<T> as HashSet<T>, and the concrete
				// List<T> and HashSet<T> as themselves. For example, an int[] passed for
				// IReadOnlyList<long> becomes a List<long> holding the widened items.
				bool immutable = collectionType == typeof(IEnumerable<>) || collectionType == typeof(ICollection<>)
					|| collectionType == typeof(IList<>) || collectionType == typeof(IReadOnlyCollection<>)
					|| collectionType == typeof(IReadOnlyList<>);
				bool set = collectionType == typeof(ISet<>);
				bool concreteList = collectionType == typeof(List<>);
				bool concreteSet = collectionType == typeof(HashSet<>);
				if (!immutable && !set && !concreteList && !concreteSet)
				{
					return false;
				}
				Type resultType = immutable ? typeof(List<>).MakeGenericType(itemType)
					: set ? typeof(HashSet<>).MakeGenericType(itemType) : targetType;
				Type listType = typeof(List<>).MakeGenericType(itemType);
				// Items are always gathered into a List<T> first. When that is already the result
				// type it is returned as is, and otherwise it is passed to the result type's
				// IEnumerable<T> constructor.
				IList convertedItems = (IList)Activator.CreateInstance(listType);
				foreach (object item in source)
				{
					if (!TryConvertArgument(item, itemType, bindingScope, out object convertedItem, out _))
					{
						// Any item that cannot be converted fails the whole collection.
						return false;
					}
					convertedItems.Add(convertedItem);
				}
				if (resultType == listType)
				{
					converted = convertedItems;
					return true;
				}
				Type enumerableType = typeof(IEnumerable<>).MakeGenericType(itemType);
				ConstructorInfo constructor = resultType.GetConstructor(new[] { enumerableType });
				if (constructor == null)
				{
					return false;
				}
				converted = constructor.Invoke(new object[] { convertedItems });
				return true;
			}

			internal static Type GetExpressionType(ExpressionValue value)
			{
				// Prefers the declared type, then the expression's type, then the runtime type of
				// the value. It is null only for an untyped null or an untyped syntax-only value.
				return value.DeclaredType ?? value.Type ?? value.Value?.GetType();
			}

			private static bool IsNullableExpression(ExpressionValue value)
			{
				return Nullable.GetUnderlyingType(GetExpressionType(value)) != null;
			}

			private static Type GetNonNullableExpressionType(ExpressionValue value)
			{
				Type type = GetExpressionType(value);
				return type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
			}

			private static Type GetLiftedResultType(Type resultType, bool lifted)
			{
				// Wraps a plain value type in Nullable when the operation is lifted. For example,
				// int becomes int?, while int? and reference types are left as they are.
				return lifted && resultType != null && resultType.IsValueType && Nullable.GetUnderlyingType(resultType) == null
					? typeof(Nullable<>).MakeGenericType(resultType)
					: resultType;
			}

			private static ExpressionValue CreateOperatorResult(object value, Type resultType, bool lifted)
			{
				return ExpressionValue.FromValue(value, GetLiftedResultType(resultType, lifted));
			}

			/// <summary>
			/// A side without a type counts as null and lifts the other side: int against an
			/// untyped null gives int?. Assignable types take the wider side. Two numeric types use
			/// GetBinaryNumericType and are made Nullable if either side was Nullable. Anything
			/// else falls back to object.
			/// </summary>
			private static Type GetCommonExpressionType(ExpressionValue left, ExpressionValue right)
			{
				Type leftType = GetExpressionType(left);
				Type rightType = GetExpressionType(right);
				if (leftType == null)
				{
					return LiftNullType(rightType);
				}
				if (rightType == null)
				{
					return LiftNullType(leftType);
				}
				if (leftType == rightType)
				{
					return leftType;
				}
				if (leftType.IsAssignableFrom(rightType))
				{
					return leftType;
				}
				if (rightType.IsAssignableFrom(leftType))
				{
					return rightType;
				}
				Type leftWithoutNullable = Nullable.GetUnderlyingType(leftType) ?? leftType;
				Type rightWithoutNullable = Nullable.GetUnderlyingType(rightType) ?? rightType;
				if (Reflection.IsNumeric(leftWithoutNullable) && Reflection.IsNumeric(rightWithoutNullable))
				{
					Type numericType = GetBinaryNumericType(leftWithoutNullable, rightWithoutNullable);
					return Nullable.GetUnderlyingType(leftType) == null && Nullable.GetUnderlyingType(rightType) == null
						? numericType : typeof(Nullable<>).MakeGenericType(numericType);
				}
				return typeof(object);
			}

			private static Type GetNullCoalescingType(ExpressionValue left, ExpressionValue right)
			{
				Type leftType = GetExpressionType(left);
				Type rightType = GetExpressionType(right);
				// Strips Nullable from the left side first, because the ?? result is used only
				// when the left side is not null. For example, int? ?? int gives int.
				Type underlying = leftType == null ? null : Nullable.GetUnderlyingType(leftType);
				if (underlying != null)
				{
					leftType = underlying;
				}
				if (leftType == null)
				{
					return rightType;
				}
				if (rightType == null || leftType.IsAssignableFrom(rightType))
				{
					return leftType;
				}
				if (rightType.IsAssignableFrom(leftType))
				{
					return rightType;
				}
				// When neither type is assignable to the other, the unwrapped left type is wrapped
				// as a syntax-only value so that the common-type rules can compare it with the
				// right side.
				return GetCommonExpressionType(CreateSyntaxValue(leftType), right);
			}

			private static Type LiftNullType(Type type)
			{
				return type != null && type.IsValueType && Nullable.GetUnderlyingType(type) == null
					? typeof(Nullable<>).MakeGenericType(type) : type;
			}

			/// <summary>
			/// Returns 1 when candidate is the better overload, -1 when selected is, and 0 for a
			/// tie. A null selected always loses. Each argument is compared by its parameter type,
			/// and a mixed or empty result falls through to the tie-breakers.
			/// </summary>
			private static int CompareMethodSpecificity(
				MethodBase candidate, MethodBase selected, IReadOnlyList<InvocationArgument> supplied)
			{
				if (selected == null)
				{
					return 1;
				}
				bool candidateMoreSpecific = false;
				bool selectedMoreSpecific = false;
				for (int index = 0; index < supplied.Count; ++index)
				{
					Type candidateType = GetEffectiveParameterType(candidate, index, supplied);
					Type selectedType = GetEffectiveParameterType(selected, index, supplied);
					if (candidateType == null || selectedType == null || candidateType == selectedType)
					{
						continue;
					}
					if (selectedType.IsAssignableFrom(candidateType))
					{
						candidateMoreSpecific = true;
					}
					else if (candidateType.IsAssignableFrom(selectedType))
					{
						selectedMoreSpecific = true;
					}
					else
					{
						Type candidateNumeric = Nullable.GetUnderlyingType(candidateType) ?? candidateType;
						Type selectedNumeric = Nullable.GetUnderlyingType(selectedType) ?? selectedType;
						// Numeric types with no assignability between them are ranked by implicit
						// widening. For example, int against long marks the int parameter as more
						// specific, because int widens to long.
						if (Reflection.IsNumeric(candidateNumeric) && Reflection.IsNumeric(selectedNumeric))
						{
							if (Reflection.IsImplictFrom(selectedNumeric, candidateNumeric))
							{
								candidateMoreSpecific = true;
							}
							else if (Reflection.IsImplictFrom(candidateNumeric, selectedNumeric))
							{
								selectedMoreSpecific = true;
							}
						}
					}
				}
				if (candidateMoreSpecific != selectedMoreSpecific)
				{
					return candidateMoreSpecific ? 1 : -1;
				}
				// Tie-breakers in order: a non-generic method beats a generic one, then a method
				// declared in a more derived type beats one declared in its base.
				if (candidate is MethodInfo candidateMethod && selected is MethodInfo selectedMethod
					&& candidateMethod.IsGenericMethod != selectedMethod.IsGenericMethod)
				{
					return candidateMethod.IsGenericMethod ? -1 : 1;
				}
				if (candidate.DeclaringType != selected.DeclaringType)
				{
					if (selected.DeclaringType?.IsAssignableFrom(candidate.DeclaringType) == true)
					{
						return 1;
					}
					if (candidate.DeclaringType?.IsAssignableFrom(selected.DeclaringType) == true)
					{
						return -1;
					}
				}
				return 0;
			}

			/// <summary>
			/// Finds the parameter type that one supplied argument binds to, or null when it cannot
			/// be mapped. Purely positional calls without params use the argument index directly.
			/// Other calls go through TryMapArguments.
			/// </summary>
			private static Type GetEffectiveParameterType(
				MethodBase method, int argumentIndex, IReadOnlyList<InvocationArgument> supplied)
			{
				MethodSignature signature = GetMethodSignature(method);
				ParameterInfo[] parameters = signature.Parameters;
				InvocationArgument[] arguments = supplied as InvocationArgument[] ?? supplied.ToArray();
				if (parameters.Length == 0)
				{
					return null;
				}
				bool variadic = signature.HasParams;
				bool hasOnlyPositionalArguments = HasOnlyPositionalArguments(arguments);
				int parameterIndex;
				int mappedCount;
				if (!variadic && hasOnlyPositionalArguments)
				{
					if (argumentIndex >= parameters.Length)
					{
						return null;
					}
					parameterIndex = argumentIndex;
					mappedCount = 1;
				}
				else if (TryMapArguments(parameters, arguments, out int[] mapping))
				{
					parameterIndex = mapping[argumentIndex];
					mappedCount = CountMappedArguments(mapping, parameterIndex);
				}
				else
				{
					return null;
				}
				if (parameterIndex < 0)
				{
					return null;
				}
				Type parameterType = parameters[parameterIndex].ParameterType;
				// For a params parameter, the element type is used unless the argument is named,
				// or is the only argument mapped there and is passed as the array itself. In those
				// cases the array type is used, unwrapped from by-ref.
				if (!variadic || parameterIndex != parameters.Length - 1 || (mappedCount == 1
					&& (supplied[argumentIndex].Name != null
						|| IsDirectParamsArgument(supplied[argumentIndex], parameterType))))
				{
					return parameterType.IsByRef ? parameterType.GetElementType() : parameterType;
				}
				return parameterType.GetElementType();
			}

		}
	}
}
