/*
 * Provides foreach-able views over the topology of a boundary representation. Each collection
 * stores a parent entity and an optional starting element, and every GetEnumerator call builds a
 * fresh enumerator from those two values. The public GetEnumerator returns the concrete enumerator
 * type, so foreach over the collection binds to it directly, and the explicit IEnumerable and
 * IEnumerable<T> implementations forward to it. The collections only hold references and make no
 * native calls themselves, so one collection can be enumerated several times, each time from the
 * same start.
 */
using System.Collections;
using System.Collections.Generic;

namespace Teigha.BoundaryRepresentation
{
	/// <summary>
	/// Complexes of a Brep. Brep.Complexes passes a null start, and GetComplexsStartingFrom passes
	/// the caller's complex.
	/// </summary>
	public sealed class BrepComplexCollection : IEnumerable<Complex>
	{
		/// <summary>
		/// Passes the stored brep and start to the enumerator unchanged, so a null start reaches
		/// the enumerator as null.
		/// </summary>
		public BrepComplexEnumerator GetEnumerator() { return new BrepComplexEnumerator(m_brep, m_complex); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Complex> IEnumerable<Complex>.GetEnumerator() { return GetEnumerator(); }

		internal BrepComplexCollection(Brep brep, Complex complex) { m_brep = brep; m_complex = complex; }

		Brep m_brep;
		Complex m_complex;
	}

	/// <summary>
	/// Edges of a Brep, created by Brep.Edges with a null start or by Brep.GetEdgesStartingFrom
	/// with a given edge.
	/// </summary>
	public sealed class BrepEdgeCollection : IEnumerable<Edge>
	{
		public BrepEdgeEnumerator GetEnumerator() { return new BrepEdgeEnumerator(m_brep, m_edge); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Edge> IEnumerable<Edge>.GetEnumerator() { return GetEnumerator(); }

		internal BrepEdgeCollection(Brep brep, Edge edge) { m_brep = brep; m_edge = edge; }

		Brep m_brep;
		Edge m_edge;
	}

	/// <summary>
	/// Faces of a Brep, created by Brep.Faces with a null start or by Brep.GetFacesStartingFrom
	/// with a given face.
	/// </summary>
	public sealed class BrepFaceCollection : IEnumerable<Face>
	{
		public BrepFaceEnumerator GetEnumerator() { return new BrepFaceEnumerator(m_brep, m_face); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Face> IEnumerable<Face>.GetEnumerator() { return GetEnumerator(); }

		internal BrepFaceCollection(Brep brep, Face face) { m_brep = brep; m_face = face; }

		Brep m_brep;
		Face m_face;
	}

	/// <summary>
	/// Shells of a Brep, created by Brep.Shells with a null start or by Brep.GetShellsStartingFrom
	/// with a given shell.
	/// </summary>
	public sealed class BrepShellCollection : IEnumerable<Shell>
	{
		public BrepShellEnumerator GetEnumerator() { return new BrepShellEnumerator(m_brep, m_shell); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Shell> IEnumerable<Shell>.GetEnumerator() { return GetEnumerator(); }

		internal BrepShellCollection(Brep brep, Shell shell) { m_brep = brep; m_shell = shell; }

		Brep m_brep;
		Shell m_shell;
	}

	/// <summary>
	/// Vertices of a Brep, created by Brep.Vertices with a null start or by
	/// Brep.GetVerticesStartingFrom with a given vertex.
	/// </summary>
	public sealed class BrepVertexCollection : IEnumerable<Vertex>
	{
		public BrepVertexEnumerator GetEnumerator() { return new BrepVertexEnumerator(m_brep, m_vertex); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Vertex> IEnumerable<Vertex>.GetEnumerator() { return GetEnumerator(); }

		internal BrepVertexCollection(Brep brep, Vertex vertex) { m_brep = brep; m_vertex = vertex; }

		Brep m_brep;
		Vertex m_vertex;
	}

	/// <summary>
	/// Loops of a Vertex; Vertex.Loops and Vertex.GetLoopsStartingFrom build it with that vertex as
	/// the parent.
	/// </summary>
	public sealed class VertexLoopCollection : IEnumerable<BoundaryLoop>
	{
		public VertexLoopEnumerator GetEnumerator() { return new VertexLoopEnumerator(m_vertex, m_loop); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<BoundaryLoop> IEnumerable<BoundaryLoop>.GetEnumerator() { return GetEnumerator(); }

		internal VertexLoopCollection(Vertex vertex, BoundaryLoop loop) { m_vertex = vertex; m_loop = loop; }

		Vertex m_vertex;
		BoundaryLoop m_loop;
	}

	/// <summary>
	/// Edges of a Vertex; Vertex.Edges passes a null start, and GetEdgesStartingFrom passes the
	/// caller's edge.
	/// </summary>
	public sealed class VertexEdgeCollection : IEnumerable<Edge>
	{
		public VertexEdgeEnumerator GetEnumerator() { return new VertexEdgeEnumerator(m_vertex, m_edge); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Edge> IEnumerable<Edge>.GetEnumerator() { return GetEnumerator(); }

		internal VertexEdgeCollection(Vertex vertex, Edge edge) { m_vertex = vertex; m_edge = edge; }

		Vertex m_vertex;
		Edge m_edge;
	}

	/// <summary>
	/// Shells of a Complex; Complex.Shells passes a null start, and GetShellsStartingFrom passes
	/// the caller's shell.
	/// </summary>
	public sealed class ComplexShellCollection : IEnumerable<Shell>
	{
		public ComplexShellEnumerator GetEnumerator() { return new ComplexShellEnumerator(m_complex, m_shell); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Shell> IEnumerable<Shell>.GetEnumerator() { return GetEnumerator(); }

		internal ComplexShellCollection(Complex complex, Shell shell) { m_complex = complex; m_shell = shell; }

		Complex m_complex;
		Shell m_shell;
	}

	/// <summary>
	/// Loops of an Edge, created by Edge.Loops with a null start or by Edge.GetLoopsStartingFrom
	/// with a given loop.
	/// </summary>
	public sealed class EdgeLoopCollection : IEnumerable<BoundaryLoop>
	{
		public EdgeLoopEnumerator GetEnumerator() { return new EdgeLoopEnumerator(m_edge, m_loop); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<BoundaryLoop> IEnumerable<BoundaryLoop>.GetEnumerator() { return GetEnumerator(); }

		internal EdgeLoopCollection(Edge edge, BoundaryLoop loop) { m_edge = edge; m_loop = loop; }

		Edge m_edge;
		BoundaryLoop m_loop;
	}

	/// <summary>
	/// Loops of a Face, created by Face.Loops with a null start or by Face.GetLoopsStartingFrom
	/// with a given loop.
	/// </summary>
	public sealed class FaceLoopCollection : IEnumerable<BoundaryLoop>
	{
		public FaceLoopEnumerator GetEnumerator() { return new FaceLoopEnumerator(m_face, m_loop); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<BoundaryLoop> IEnumerable<BoundaryLoop>.GetEnumerator() { return GetEnumerator(); }

		internal FaceLoopCollection(Face face, BoundaryLoop loop) { m_face = face; m_loop = loop; }

		Face m_face;
		BoundaryLoop m_loop;
	}

	public sealed class LoopEdgeCollection : IEnumerable<Edge>
	{
		public LoopEdgeEnumerator GetEnumerator() { return new LoopEdgeEnumerator(m_loop, m_edge); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Edge> IEnumerable<Edge>.GetEnumerator() { return GetEnumerator(); }

		/// <summary>
		/// The parameters put the loop first and the edge second, matching the enumerator's
		/// arguments; the fields are declared in the other order, which has no effect.
		/// </summary>
		internal LoopEdgeCollection(BoundaryLoop loop, Edge edge) { m_edge = edge; m_loop = loop; }

		Edge m_edge;
		BoundaryLoop m_loop;
	}

	public sealed class LoopVertexCollection : IEnumerable<Vertex>
	{
		public LoopVertexEnumerator GetEnumerator() { return new LoopVertexEnumerator(m_loop, m_vertex); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Vertex> IEnumerable<Vertex>.GetEnumerator() { return GetEnumerator(); }

		/// <summary>
		/// The loop comes first and the start vertex second, matching LoopVertexEnumerator's
		/// arguments.
		/// </summary>
		internal LoopVertexCollection(BoundaryLoop loop, Vertex vertex) { m_vertex = vertex; m_loop = loop; }

		Vertex m_vertex;
		BoundaryLoop m_loop;
	}

	/// <summary>
	/// Faces of a Shell; Shell.Faces passes a null start, and GetFacesStartingFrom passes the
	/// caller's face.
	/// </summary>
	public sealed class ShellFaceCollection : IEnumerable<Face>
	{
		public ShellFaceEnumerator GetEnumerator() { return new ShellFaceEnumerator(m_shell, m_face); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		IEnumerator<Face> IEnumerable<Face>.GetEnumerator() { return GetEnumerator(); }

		internal ShellFaceCollection(Shell shell, Face face) { m_shell = shell; m_face = face; }

		Shell m_shell;
		Face m_face;
	}
}
