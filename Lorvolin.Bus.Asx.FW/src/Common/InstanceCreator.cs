/*
 * Creates objects and resolves types by name at run time. It loads an assembly from the location
 * passed as CodeBase and looks the class up in that assembly's first module. The two-argument
 * FromName passes no types and no arguments, so the class needs a public parameterless
 * constructor.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// インスタンス生成クラスです。
	/// </summary>
	public sealed class InstanceCreator
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		private InstanceCreator()
		{
		}

		/// <summary>
		/// インスタンスを作成して、返します。
		/// </summary>
		/// <param name="assemblyName">アセンブリ名</param>
		/// <param name="className">クラス名(名前空間を含んだもの)</param>
		/// <returns>インスタンス</returns>
		public static object FromName(string assemblyName, string className)
		{
			return FromName(assemblyName, className, Type.EmptyTypes, new object[] { });
		}

		/// <summary>
		/// インスタンスを作成して、返します。
		/// </summary>
		/// <param name="assemblyName">アセンブリ名</param>
		/// <param name="className">クラス名(名前空間を含んだもの)</param>
		/// <param name="types">コンストラクタに渡す型値配列</param>
		/// <param name="parameters">コンストラクタに渡すパラメータ配列</param>
		/// <returns>インスタンス</returns>
		public static object FromName(string assemblyName, string className, System.Type[] types, object[] parameters)
		{
			// GetType with throwOnError true throws when the class is not found, rather than
			// returning null. Only the first module is searched, and className must include the
			// namespace.
			System.Type type = System.Reflection.Assembly.Load(new System.Reflection.AssemblyName() { CodeBase = assemblyName }).GetModules()[0].GetType(className, true);
			if (type != null)
			{
				// GetConstructor matches a public instance constructor by exact parameter types in
				// order, and parameters must line up with them: types {typeof(string)} goes with
				// parameters {"x"}. An exception thrown inside the constructor arrives wrapped in
				// TargetInvocationException.
				System.Reflection.ConstructorInfo constructor = type.GetConstructor(types);
				if (constructor != null)
				{
					return constructor.Invoke(parameters);
				}

				throw new ArgumentException("指定されたコンストラクタが存在しない");
			}

			throw new ArgumentException("クラス名:" + className + "が不正");
		}

		/// <summary>
		/// 型を取得して、返します。
		/// </summary>
		/// <param name="assemblyName">アセンブリ名</param>
		/// <param name="className">クラス名(名前空間を含んだもの)</param>
		/// <returns>Type</returns>
		public static System.Type GetTypeFromName(string assemblyName, string className)
		{
			System.Type type = System.Reflection.Assembly.Load(new System.Reflection.AssemblyName() { CodeBase = assemblyName }).GetModules()[0].GetType(className, true);
			if (type != null)
			{
				return type;
			}

			throw new ArgumentException("クラス名:" + className + "が不正");
		}
	}
}
