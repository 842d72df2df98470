// STAND-IN, not the real thing. The wrappers in src/Teigha.BoundaryRepresentation are the
// managed half of a mixed assembly over a native B-rep kernel (the OdBr* types) and a CAD host's
// solids, neither of which can be had here. This file stands in for that native half, compiled
// into the same library: a native handle is a small unmanaged block naming one topology element
// of one body, and the host's store keeps each body's topology, derived from nested vertex
// indices. No geometry.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

internal enum OdBrKind { Brep, Complex, Shell, Face, Loop, Edge, Vertex }

// a native handle: one element of one body in the host's store
internal struct OdBrEntity
{
	internal int m_body;
	internal OdBrKind m_kind;
	internal int m_index;

	// returns true when both handles name the same element
	internal static unsafe bool isEqualTo(OdBrEntity* a, OdBrEntity* b) { return a->m_body == b->m_body && a->m_kind == b->m_kind && a->m_index == b->m_index; }
	// returns a new native handle naming the element
	internal static unsafe IntPtr create(OdBrEntity element) { IntPtr p = Marshal.AllocHGlobal(sizeof(OdBrEntity)); *(OdBrEntity*)p = element; return p; }
	internal static unsafe void destroy(OdBrEntity* entity) { Marshal.FreeHGlobal((IntPtr)entity); }
}

internal struct OdBrBrep { }
internal struct OdBrComplex { }
internal struct OdBrShell { }
internal struct OdBrFace { }
internal struct OdBrLoop { }
internal struct OdBrEdge { }
internal struct OdBrVertex { }

// a native hit: the element that was hit
internal struct OdBrHit
{
	internal OdBrEntity m_entity;

	// returns a new native hit on the element that the entity handle names
	internal static unsafe IntPtr create(OdBrEntity* entityHit) { IntPtr p = Marshal.AllocHGlobal(sizeof(OdBrHit)); ((OdBrHit*)p)->m_entity = *entityHit; return p; }
	// returns true when both hits are on the same element
	internal static unsafe bool isEqualTo(OdBrHit* a, OdBrHit* b) { return OdBrEntity.isEqualTo(&a->m_entity, &b->m_entity); }
	internal static unsafe void destroy(OdBrHit* hit) { Marshal.FreeHGlobal((IntPtr)hit); }
}

// the CAD host's solids: one static table of bodies, each a map from (owner kind, owner, element kind) to elements
internal static class HostSolid
{
	static readonly object s_lock = new object();
	static readonly Dictionary<int, Dictionary<(OdBrKind, int, OdBrKind), List<int>>> s_bodies = new Dictionary<int, Dictionary<(OdBrKind, int, OdBrKind), List<int>>>();
	static int s_next;

	// the host's statics are torn down with the module, as a mixed assembly's native statics are
	static HostSolid() { CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(delegate { lock (s_lock) s_bodies.Clear(); }); }

	// returns a native OdBrBrep handle for a body given as complexes -> shells -> faces -> loops -> vertex indices
	internal static IntPtr build(int[][][][][] complexes)
	{
		var links = new Dictionary<(OdBrKind, int, OdBrKind), List<int>>();
		var vertices = new Dictionary<int, int>();
		var edges = new Dictionary<(int, int), int>();
		int shells = 0, faces = 0, loops = 0;
		void link(OdBrKind ownerKind, int owner, OdBrKind kind, int element)
		{
			if (!links.TryGetValue((ownerKind, owner, kind), out List<int> list))
				links[(ownerKind, owner, kind)] = list = new List<int>();
			if (!list.Contains(element))
				list.Add(element);
		}
		int id<T>(Dictionary<T, int> ids, T key)
		{
			if (!ids.TryGetValue(key, out int i))
				ids[key] = i = ids.Count;
			return i;
		}
		for (int c = 0; c < complexes.Length; c++)
		{
			link(OdBrKind.Brep, 0, OdBrKind.Complex, c);
			foreach (int[][][] shell in complexes[c])
			{
				int s = shells++;
				link(OdBrKind.Complex, c, OdBrKind.Shell, s);
				link(OdBrKind.Brep, 0, OdBrKind.Shell, s);
				foreach (int[][] face in shell)
				{
					int f = faces++;
					link(OdBrKind.Shell, s, OdBrKind.Face, f);
					link(OdBrKind.Brep, 0, OdBrKind.Face, f);
					foreach (int[] loop in face)
					{
						int l = loops++;
						link(OdBrKind.Face, f, OdBrKind.Loop, l);
						for (int i = 0; i < loop.Length; i++)
						{
							int v = id(vertices, loop[i]), w = id(vertices, loop[(i + 1) % loop.Length]);
							int e = id(edges, (Math.Min(v, w), Math.Max(v, w)));
							link(OdBrKind.Brep, 0, OdBrKind.Vertex, v);
							link(OdBrKind.Brep, 0, OdBrKind.Edge, e);
							link(OdBrKind.Loop, l, OdBrKind.Vertex, v);
							link(OdBrKind.Loop, l, OdBrKind.Edge, e);
							link(OdBrKind.Vertex, v, OdBrKind.Loop, l);
							link(OdBrKind.Vertex, v, OdBrKind.Edge, e);
							link(OdBrKind.Vertex, w, OdBrKind.Edge, e);
							link(OdBrKind.Edge, e, OdBrKind.Loop, l);
						}
					}
				}
			}
		}
		int body;
		lock (s_lock)
		{
			body = s_next++;
			s_bodies[body] = links;
		}
		return OdBrEntity.create(new OdBrEntity { m_body = body, m_kind = OdBrKind.Brep });
	}

	// returns the elements of that kind that the owner holds, in order
	internal static unsafe OdBrEntity[] elements(OdBrEntity* owner, OdBrKind kind)
	{
		int body = owner->m_body;
		lock (s_lock)
		{
			if (!s_bodies[body].TryGetValue((owner->m_kind, owner->m_index, kind), out List<int> list))
				return new OdBrEntity[0];
			return list.Select(i => new OdBrEntity { m_body = body, m_kind = kind, m_index = i }).ToArray();
		}
	}
}
