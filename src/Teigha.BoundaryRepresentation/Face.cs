/*
 * Wraps a native face handle and exposes its loops as a FaceLoopCollection. Loops passes a null
 * start, and GetLoopsStartingFrom passes the caller's loop.
 */
using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	[Wrapper("OdBrFace")]
	public sealed class Face : BrepEntity
	{
		/// <summary>
		/// Reinterprets the stored handle as the native face type, which gives a null pointer once
		/// the wrapper is disposed.
		/// </summary>
		internal unsafe OdBrFace* GetImpObj()
		{
			return (OdBrFace*)UnmanagedObject.ToPointer();
		}

		internal Face(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		// returns collection of loops started with startFrom
		public FaceLoopCollection GetLoopsStartingFrom(BoundaryLoop startFrom) { return new FaceLoopCollection(this, startFrom); }
		// returns collection of loops
		public FaceLoopCollection Loops { get { return new FaceLoopCollection(this, null); } }
	}
}
