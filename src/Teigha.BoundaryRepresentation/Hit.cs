/*
 * Wraps a native hit handle directly on DisposableWrapper. It compares two Hits through the native
 * isEqualTo and frees the handle through the native destroy.
 */
using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	[Wrapper("OdBrHit")]
	public sealed class Hit : DisposableWrapper
	{
		internal unsafe OdBrHit* GetImpObj()
		{
			return (OdBrHit*)UnmanagedObject.ToPointer();
		}

		internal Hit(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		public override unsafe bool Equals(object obj)
		{
			Hit h2 = obj as Hit;
			if (h2 == null)
				return false;
			return OdBrHit.isEqualTo(GetImpObj(), h2.GetImpObj());
		}

		protected override unsafe void DeleteUnmanagedObject()
		{
			OdBrHit.destroy(GetImpObj());
		}

		public override int GetHashCode()
		{
			// Hashes the native pointer's value truncated to its low 32 bits, so a disposed Hit,
			// whose pointer is zero, hashes to 0.
			return (int)UnmanagedObject.ToInt64();
		}
	}
}
