using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	[Wrapper("OdBrEntity")]
	public abstract class BrepEntity : DisposableWrapper
	{
		internal unsafe OdBrEntity* GetImpObj()
		{
			return (OdBrEntity*)UnmanagedObject.ToPointer();
		}

		internal BrepEntity(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		/// true if the specified object  is equal to the current object; otherwise, false.
		/// </returns>
		public unsafe override bool Equals(object obj)
		{
			BrepEntity en2 = obj as BrepEntity;
			if (en2 == null)
				return false;
			// Equality is by the element named, not by handle: separate wrappers and handles for
			// one face are equal.
			return OdBrEntity.isEqualTo(GetImpObj(), en2.GetImpObj());
		}

		protected unsafe override void DeleteUnmanagedObject()
		{
			// Reached only for a wrapper that owns its handle and still holds it.
			OdBrEntity.destroy(GetImpObj());
		}
	}
}
