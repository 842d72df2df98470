using System;

namespace Teigha.Runtime
{
	// marks a managed wrapper with the name of the native class it wraps
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class WrapperAttribute : Attribute
	{
		/// <summary>
		/// Usable on classes only; Brep, BrepEntity and Hit carry it.
		/// </summary>
		public WrapperAttribute(string nativeClassName) { }
	}
}
