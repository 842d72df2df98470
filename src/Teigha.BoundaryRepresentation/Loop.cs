using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	/// <summary>
	/// Binds this class to the native OdBrLoop name, even though the managed name is BoundaryLoop.
	/// </summary>
	[Wrapper("OdBrLoop")]
	public sealed class BoundaryLoop : BrepEntity
	{
		/// <summary>
		/// Reinterprets the stored handle as OdBrLoop; no type check is made here.
		/// </summary>
		internal unsafe OdBrLoop* GetImpObj()
		{
			return (OdBrLoop*)UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Internal, so only this assembly wraps native pointers; autoDelete is forwarded
		/// unchanged.
		/// </summary>
		internal BoundaryLoop(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		// returns collection of edges started with startFrom
		public LoopEdgeCollection GetEdgesStartingFrom(Edge startFrom) { return new LoopEdgeCollection(this, startFrom); }
		// returns collection of vertices started with startFrom
		public LoopVertexCollection GetVerticesStartingFrom(Vertex startFrom) { return new LoopVertexCollection(this, startFrom); }
		// returns collection of edges
		public LoopEdgeCollection Edges { get { return new LoopEdgeCollection(this, null); } }
		// returns collection of vertices
		public LoopVertexCollection Vertices { get { return new LoopVertexCollection(this, null); } }
	}
}
