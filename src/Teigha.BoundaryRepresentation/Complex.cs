/*
 * Wraps a native complex handle and exposes its shells as a ComplexShellCollection. Shells passes
 * a null start, and GetShellsStartingFrom passes the caller's shell.
 */
using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	[Wrapper("OdBrComplex")]
	public sealed class Complex : BrepEntity
	{
		/// <summary>
		/// Reinterprets the stored handle as the native complex type; after disposal the handle is
		/// zero, so this yields a null pointer.
		/// </summary>
		internal unsafe OdBrComplex* GetImpObj()
		{
			return (OdBrComplex*)UnmanagedObject.ToPointer();
		}

		internal Complex(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		// returns collection of shells started with startFrom
		public ComplexShellCollection GetShellsStartingFrom(Shell startFrom) { return new ComplexShellCollection(this, startFrom); }
		// returns collection of shells
		public ComplexShellCollection Shells { get { return new ComplexShellCollection(this, null); } }
	}
}
