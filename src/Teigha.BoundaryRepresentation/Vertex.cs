using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	/// <summary>
	/// Binds this class to the native OdBrVertex name; each property access builds a new collection
	/// object.
	/// </summary>
	[Wrapper("OdBrVertex")]
	public sealed class Vertex : BrepEntity
	{
		/// <summary>
		/// Reinterprets the stored handle as OdBrVertex; no type check is made here.
		/// </summary>
		internal unsafe OdBrVertex* GetImpObj()
		{
			return (OdBrVertex*)UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Internal, so only this assembly wraps native pointers; autoDelete is forwarded
		/// unchanged.
		/// </summary>
		internal Vertex(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		// returns collection of loops started with startFrom
		public VertexLoopCollection GetLoopsStartingFrom(BoundaryLoop startFrom) { return new VertexLoopCollection(this, startFrom); }
		// returns collection of edges started with startFrom
		public VertexEdgeCollection GetEdgesStartingFrom(Edge startFrom) { return new VertexEdgeCollection(this, startFrom); }
		// returns collection of edges
		public VertexEdgeCollection Edges { get { return new VertexEdgeCollection(this, null); } }
		// returns collection of loops
		public VertexLoopCollection Loops { get { return new VertexLoopCollection(this, null); } }
	}
}
