using System;
using Teigha.Runtime;

namespace Teigha.BoundaryRepresentation
{
	/// <summary>
	/// Every collection property or StartingFrom call builds a new view; a start element not held
	/// here throws ArgumentException only when enumeration begins.
	/// </summary>
	[Wrapper("OdBrBrep")]
	public sealed class Brep : BrepEntity
	{
		/// <summary>
		/// Reinterprets the held handle; after Dispose the handle is zero, so this gives a null
		/// pointer.
		/// </summary>
		internal unsafe OdBrBrep* GetImpObj()
		{
			return (OdBrBrep*)UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// With autoDelete true this wrapper frees the handle on Dispose or finalization; with
		/// false the caller keeps ownership.
		/// </summary>
		internal Brep(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		// returns collection of complexes started with startFrom
		public BrepComplexCollection GetComplexsStartingFrom(Complex startFrom) { return new BrepComplexCollection(this, startFrom); }
		// returns collection of edges started with startFrom
		public BrepEdgeCollection GetEdgesStartingFrom(Edge startFrom) { return new BrepEdgeCollection(this, startFrom); }
		// returns collection of faces started with startFrom
		public BrepFaceCollection GetFacesStartingFrom(Face startFrom) { return new BrepFaceCollection(this, startFrom); }
		// returns collection of shells started with startFrom
		public BrepShellCollection GetShellsStartingFrom(Shell startFrom) { return new BrepShellCollection(this, startFrom); }
		// returns collection of vertices started with startFrom
		public BrepVertexCollection GetVerticesStartingFrom(Vertex startFrom) { return new BrepVertexCollection(this, startFrom); }

		// returns collection of complexes
		public BrepComplexCollection Complexes { get { return new BrepComplexCollection(this, null); } }
		// returns collection of edges
		public BrepEdgeCollection Edges { get { return new BrepEdgeCollection(this, null); } }
		// returns collection of faces
		public BrepFaceCollection Faces { get { return new BrepFaceCollection(this, null); } }
		// returns collection of shells
		public BrepShellCollection Shells { get { return new BrepShellCollection(this, null); } }
		// returns collection of vertices
		public BrepVertexCollection Vertices { get { return new BrepVertexCollection(this, null); } }
	}
}
