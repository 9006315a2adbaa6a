using System;
using System.Collections;
using System.Globalization;

namespace FlexCel.Core
{
	#region FormatComparer
	internal sealed class FormatComparer
	{
		/// <summary>
		/// Do not instatiate this class.
		/// </summary>
		private FormatComparer()
		{

		}

		/// <summary>
		/// Both use the invariant culture, so key matching does not vary with the device culture
		/// and keys the comparer calls equal also hash equally; pair them in the same hashtable.
		/// </summary>
		internal static readonly CaseInsensitiveHashCodeProvider HashProvider = new CaseInsensitiveHashCodeProvider(CultureInfo.InvariantCulture);
		internal static readonly CaseInsensitiveComparer HashComparer = new CaseInsensitiveComparer(CultureInfo.InvariantCulture);
	}
	#endregion
}

namespace FlexCel.Core
{
	#region ClassInterfaceType
	/// <exclude/>
	public enum ClassInterfaceType
	{
		/// <exclude/>
		None = 0,
	}
	#endregion

	#region ClassInterfaceAttribute
	/// <exclude/>
	public sealed class ClassInterfaceAttribute : Attribute
	{
		/// <exclude/>
		public ClassInterfaceAttribute(ClassInterfaceType t)
		{
		}
	}
	#endregion

	#region SerializableAttribute
	/// <exclude/>
	public sealed class SerializableAttribute : Attribute
	{
		/// <exclude/>
		public SerializableAttribute()
		{
		}
	}
	#endregion

	//Compact doesn't contain SerializationInfo, but it doesn't have to, as it can't serialize anything else
	//except the output of the designer.
	#region SerializationInfo
	/// <exclude/>
	[CLSCompliantAttribute(false)] 
	public sealed class SerializationInfo
	{
		/// <exclude/>
		public SerializationInfo()
		{
		}
	}
	#endregion

	#region StringComparison
#if (COMPACT_FRAMEWORK1)
	/// <summary>
	/// Numeric values match those of the full framework's System.StringComparison members with the
	/// same names.
	/// </summary>
	internal enum StringComparison
	{

		CurrentCulture = 0,

		CurrentCultureIgnoreCase = 1,

		InvariantCulture = 2,

		InvariantCultureIgnoreCase = 3
	}
#endif
	#endregion

}

#region System.Runtime.CompilerServices
namespace System.Runtime.CompilerServices
{
	/// <exclude/>
	#region IsVolatile
	public sealed class IsVolatile
	{
		private IsVolatile() {}
	}
	#endregion
}
#endregion
