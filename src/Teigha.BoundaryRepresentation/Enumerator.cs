/*
 * Enumerates one kind of topology element held by a B-rep entity. The constructor takes a snapshot
 * array of element handles from the host store and, if given a start element, finds its position
 * in that array. Each step then maps a rotated position back into the array. The sealed subclasses
 * only fix the owner type, the element kind and the wrapper that is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.BoundaryRepresentation
{
	// walks the elements of one kind that the owner holds, beginning at startFrom and wrapping round
	public abstract class TopologyEnumerator<T> : IEnumerator<T> where T : BrepEntity
	{
		internal unsafe TopologyEnumerator(BrepEntity owner, BrepEntity startFrom, OdBrKind kind, Func<IntPtr, T> wrap)
		{
			// The list is read once here, so the walk sees the owner's elements as they were at
			// construction. An owner with none gives an empty array, and MoveNext is false at
			// once.
			m_elements = HostSolid.elements(owner.GetImpObj(), kind);
			m_wrap = wrap;
			// With no start element m_start stays 0, so the walk follows stored order.
			if (startFrom != null)
				m_start = IndexOf(startFrom.GetImpObj());
			Reset();
		}

		/// <summary>
		/// Matches by body, kind and index rather than by address, because each handle is a
		/// separate allocation. A start element from another owner or another body is not found and
		/// throws, as it also does when the array is empty.
		/// </summary>
		unsafe int IndexOf(OdBrEntity* entity)
		{
			fixed (OdBrEntity* elements = m_elements)
				for (int i = 0; i < m_elements.Length; i++)
					if (OdBrEntity.isEqualTo(elements + i, entity))
						return i;
			throw new ArgumentException("startFrom is not in the collection");
		}

		// returns a new wrapper over a fresh native handle for the current element
		public T Current { get { return m_wrap(OdBrEntity.create(m_elements[(m_start + m_position) % m_elements.Length])); } }
		object IEnumerator.Current { get { return Current; } }
		/// <summary>
		/// The position runs from 0 to Length - 1, so each element is yielded exactly once. With 4
		/// elements and m_start 2, Current visits indices 2, 3, 0, 1 before MoveNext returns false.
		/// </summary>
		public bool MoveNext() { return ++m_position < m_elements.Length; }
		/// <summary>
		/// Rewinds to before the first element but keeps m_start, so the next walk begins at the
		/// same start element.
		/// </summary>
		public void Reset() { m_position = -1; }
		/// <summary>
		/// The handles made by Current go to wrappers built with autoDelete true, so the enumerator
		/// itself holds nothing to release.
		/// </summary>
		public void Dispose() { }

		OdBrEntity[] m_elements;
		Func<IntPtr, T> m_wrap;
		int m_start;
		int m_position;
	}

	public sealed class BrepComplexEnumerator : TopologyEnumerator<Complex>
	{
		internal BrepComplexEnumerator(Brep brep, Complex complex) : base(brep, complex, OdBrKind.Complex, p => new Complex(p, true)) { }
	}

	public sealed class BrepEdgeEnumerator : TopologyEnumerator<Edge>
	{
		internal BrepEdgeEnumerator(Brep brep, Edge edge) : base(brep, edge, OdBrKind.Edge, p => new Edge(p, true)) { }
	}

	public sealed class BrepFaceEnumerator : TopologyEnumerator<Face>
	{
		internal BrepFaceEnumerator(Brep brep, Face face) : base(brep, face, OdBrKind.Face, p => new Face(p, true)) { }
	}

	public sealed class BrepShellEnumerator : TopologyEnumerator<Shell>
	{
		internal BrepShellEnumerator(Brep brep, Shell shell) : base(brep, shell, OdBrKind.Shell, p => new Shell(p, true)) { }
	}

	public sealed class BrepVertexEnumerator : TopologyEnumerator<Vertex>
	{
		internal BrepVertexEnumerator(Brep brep, Vertex vertex) : base(brep, vertex, OdBrKind.Vertex, p => new Vertex(p, true)) { }
	}

	public sealed class VertexLoopEnumerator : TopologyEnumerator<BoundaryLoop>
	{
		internal VertexLoopEnumerator(Vertex vertex, BoundaryLoop loop) : base(vertex, loop, OdBrKind.Loop, p => new BoundaryLoop(p, true)) { }
	}

	public sealed class VertexEdgeEnumerator : TopologyEnumerator<Edge>
	{
		internal VertexEdgeEnumerator(Vertex vertex, Edge edge) : base(vertex, edge, OdBrKind.Edge, p => new Edge(p, true)) { }
	}

	public sealed class ComplexShellEnumerator : TopologyEnumerator<Shell>
	{
		internal ComplexShellEnumerator(Complex complex, Shell shell) : base(complex, shell, OdBrKind.Shell, p => new Shell(p, true)) { }
	}

	public sealed class EdgeLoopEnumerator : TopologyEnumerator<BoundaryLoop>
	{
		internal EdgeLoopEnumerator(Edge edge, BoundaryLoop loop) : base(edge, loop, OdBrKind.Loop, p => new BoundaryLoop(p, true)) { }
	}

	public sealed class FaceLoopEnumerator : TopologyEnumerator<BoundaryLoop>
	{
		internal FaceLoopEnumerator(Face face, BoundaryLoop loop) : base(face, loop, OdBrKind.Loop, p => new BoundaryLoop(p, true)) { }
	}

	public sealed class LoopEdgeEnumerator : TopologyEnumerator<Edge>
	{
		internal LoopEdgeEnumerator(BoundaryLoop loop, Edge edge) : base(loop, edge, OdBrKind.Edge, p => new Edge(p, true)) { }
	}

	public sealed class LoopVertexEnumerator : TopologyEnumerator<Vertex>
	{
		internal LoopVertexEnumerator(BoundaryLoop loop, Vertex vertex) : base(loop, vertex, OdBrKind.Vertex, p => new Vertex(p, true)) { }
	}

	public sealed class ShellFaceEnumerator : TopologyEnumerator<Face>
	{
		internal ShellFaceEnumerator(Shell shell, Face face) : base(shell, face, OdBrKind.Face, p => new Face(p, true)) { }
	}
}
