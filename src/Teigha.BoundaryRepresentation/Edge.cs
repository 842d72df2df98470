using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	[Wrapper("OdBrEdge")]
	public sealed class Edge : BrepEntity
	{
		/// <summary>
		/// Reinterprets the stored handle as OdBrEdge; no type check is made here.
		/// </summary>
		internal unsafe OdBrEdge* GetImpObj()
		{
			return (OdBrEdge*)UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Internal, so only this assembly wraps native pointers; autoDelete is forwarded unchanged
		/// to BrepEntity.
		/// </summary>
		internal Edge(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		// returns collection of loops started with startFrom
		public EdgeLoopCollection GetLoopsStartingFrom(BoundaryLoop startFrom) { return new EdgeLoopCollection(this, startFrom); }
		// returns collection of loops contained in the edge
		public EdgeLoopCollection Loops { get { return new EdgeLoopCollection(this, null); } }
	}
}
