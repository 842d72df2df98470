/*
 * Builds bodies through the host store, wraps them in owning Brep objects and checks counts,
 * navigation, rotated walks, equality and handle lifetime. One test reads the skin catalogs by
 * reflection. TwoLumps is four eight-corner boxes: two sit in the first complex as separate
 * shells, and two are merged into one shell whose top and bottom faces each carry two loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.UserSkins;
using Teigha.BoundaryRepresentation;
using Xunit;

public class ScientificComputingTests
{
	// a box's 6 quads over the corners o .. o + 7: bottom, top, then the 4 sides
	static int[][] Box(int o) { return new[] { new[] { o, o + 3, o + 2, o + 1 }, new[] { o + 4, o + 5, o + 6, o + 7 }, new[] { o, o + 1, o + 5, o + 4 }, new[] { o + 1, o + 2, o + 6, o + 5 }, new[] { o + 2, o + 3, o + 7, o + 6 }, new[] { o + 3, o, o + 4, o + 7 } }; }
	/// <summary>
	/// Gives each quad its own face holding one loop.
	/// </summary>
	static int[][][] Faces(int[][] quads) { return quads.Select(quad => new[] { quad }).ToArray(); }

	// two lumps: a cube with an inner void cube, and a block with a square hole through it (top and bottom faces have 2 loops)
	static readonly int[][][][][] TwoLumps =
	{
		new[] { Faces(Box(0)), Faces(Box(8)) },
		new[] { new[] { new[] { Box(16)[0], Box(24)[0] }, new[] { Box(16)[1], Box(24)[1] } }.Concat(Faces(Box(16).Skip(2).Concat(Box(24).Skip(2)).ToArray())).ToArray() },
	};

	/// <summary>
	/// autoDelete true hands the handle to the Brep, so disposing the Brep releases it.
	/// </summary>
	static Brep Build(int[][][][][] body) { return new Brep(HostSolid.build(body), true); }

	[Fact]
	public void SkinCatalogsGiveNameAndPrefix()
	{
		// Pairs each catalog with its expected number of SkinInfo properties.
		foreach ((object catalog, int count) in new (object, int)[] { (new ObvaRia(), 4), (new SimpleEditorGrid(), 2), (new ZaltaRen(), 5) })
		{
			string[][] skins = catalog.GetType().GetProperties().Where(p => p.Name.StartsWith("SkinInfo")).Select(p => (string[])p.GetValue(catalog)).ToArray();
			Assert.Equal(count, skins.Length);
			// Each entry's resource prefix must be its lowercased name followed by a dot.
			Assert.All(skins, skin => Assert.Equal(skin[0].ToLowerInvariant() + ".", skin[1]));
		}
	}

	[Fact]
	public void BrepWideListsHoldEveryElementOnce()
	{
		using Brep brep = Build(TwoLumps);
		Assert.Equal(2, brep.Complexes.Count());
		Assert.Equal(3, brep.Shells.Count());
		// The first complex has 6 + 6 faces. The merged shell has 10: one bottom, one top and 4 +
		// 4 sides.
		Assert.Equal(22, brep.Faces.Count());
		// Edges are keyed by their unordered vertex pair, so each box adds its 12 edges once: 4 ×
		// 12 = 48. Likewise 4 × 8 corners give 32 vertices.
		Assert.Equal(48, brep.Edges.Count());
		Assert.Equal(32, brep.Vertices.Count());
	}

	[Fact]
	public void WalkingDownFindsShellsFacesLoopsAndLoopOrder()
	{
		using Brep brep = Build(TwoLumps);
		Assert.Equal(new[] { 2, 1 }, brep.Complexes.Select(complex => complex.Shells.Count()));
		Assert.Equal(new[] { 6, 6, 10 }, brep.Complexes.SelectMany(complex => complex.Shells).Select(shell => shell.Faces.Count()));
		// The merged shell keeps the given face order, combined bottom first and combined top
		// second.
		Face top = brep.Complexes.Last().Shells.Single().Faces.ElementAt(1);
		Assert.Equal(2, top.Loops.Count());
		foreach (BoundaryLoop loop in top.Loops)
		{
			List<Edge> edges = loop.Edges.ToList();
			List<Vertex> vertices = loop.Vertices.ToList();
			Assert.Equal(4, edges.Count);
			Assert.Equal(4, vertices.Count);
			// edge i joins vertex i and vertex i + 1
			for (int i = 0; i < edges.Count; i++)
			{
				Assert.Contains(edges[i], vertices[i].Edges);
				Assert.Contains(edges[i], vertices[(i + 1) % vertices.Count].Edges);
			}
		}
	}

	[Fact]
	public void WalkingAcrossFindsLoopsAndEdgesThatMeet()
	{
		using Brep brep = Build(TwoLumps);
		foreach (Edge edge in brep.Edges)
		{
			// Every box edge borders exactly two quads.
			Assert.Equal(2, edge.Loops.Count());
			Assert.All(edge.Loops, loop => Assert.Contains(edge, loop.Edges));
		}
		foreach (Vertex vertex in brep.Vertices)
		{
			// Each box corner meets three edges and three faces.
			Assert.Equal(3, vertex.Edges.Count());
			Assert.Equal(3, vertex.Loops.Count());
			Assert.All(vertex.Loops, loop => Assert.Contains(vertex, loop.Vertices));
		}
	}

	[Fact]
	public void StartingFromRotatesAndRefusesAStranger()
	{
		using Brep brep = Build(TwoLumps);
		using Brep other = Build(TwoLumps);
		BoundaryLoop loop = brep.Faces.First().Loops.Single();
		List<Edge> edges = loop.Edges.ToList();
		// Starting at index 2 of 4 wraps round to give 2, 3, 0, 1.
		Assert.Equal(new[] { 2, 3, 0, 1 }, loop.GetEdgesStartingFrom(edges[2]).Select(edge => edges.IndexOf(edge)));
		Assert.Equal(new[] { 0, 1, 2, 3 }, loop.GetEdgesStartingFrom(null).Select(edge => edges.IndexOf(edge)));
		// The brep's last edge belongs to the fourth box, not this loop. The error must appear by
		// GetEnumerator, before any MoveNext.
		Assert.Throws<ArgumentException>(() => loop.GetEdgesStartingFrom(brep.Edges.Last()).GetEnumerator());
		// The twin has the same shape but a different body number, so its faces never match.
		Assert.Throws<ArgumentException>(() => brep.GetFacesStartingFrom(other.Faces.First()).GetEnumerator());

		LoopEdgeEnumerator walk = loop.GetEdgesStartingFrom(edges[3]).GetEnumerator();
		// MoveNext succeeds once per edge and then reports the end. After Reset the walk restarts
		// at edges[3].
		for (int i = 0; i < edges.Count; i++)
			Assert.True(walk.MoveNext());
		Assert.False(walk.MoveNext());
		walk.Reset();
		Assert.True(walk.MoveNext());
		Assert.Equal(edges[3], walk.Current);
	}

	[Fact]
	public unsafe void EqualWhenNamingTheSameElement()
	{
		using Brep brep = Build(TwoLumps);
		using Brep twin = Build(TwoLumps);
		Face face = brep.Faces.First();
		Face walked = brep.Complexes.First().Shells.First().Faces.First();
		Assert.False(ReferenceEquals(face, walked));
		// The two are different wrappers over different handles, yet they are equal because both
		// name the same element of the same body.
		Assert.NotEqual(face.UnmanagedObject, walked.UnmanagedObject);
		Assert.True(face.Equals(walked));
		Assert.False(face.Equals(brep.Faces.Last()));
		Assert.False(face.Equals(brep.Shells.First()));
		Assert.False(face.Equals(twin.Faces.First()));
		Assert.False(face.Equals(null));
		Assert.False(face.Equals("face"));

		// Each hit copies the element that the entity's handle names.
		Hit HitOn(BrepEntity entity) { return new Hit(OdBrHit.create(entity.GetImpObj()), true); }
		using Hit hit = HitOn(face);
		using Hit again = HitOn(walked);
		using Hit elsewhere = HitOn(brep.Faces.Last());
		Assert.True(hit.Equals(again));
		Assert.False(hit.Equals(elsewhere));
		Assert.False(hit.Equals(null));
		Assert.False(hit.Equals(face));
	}

	[Fact]
	public void LifetimeRefusesZeroAndFreesOnce()
	{
		Assert.Throws<InvalidOperationException>(() => new Face(IntPtr.Zero, true));

		// a wrapper without autoDelete leaves the handle alive for its owner
		IntPtr handle = HostSolid.build(TwoLumps);
		// Disposing a non-owning wrapper must leave the handle usable for the owning one built
		// next.
		new Brep(handle, false).Dispose();
		Brep brep = new Brep(handle, true);
		Assert.Equal(22, brep.Faces.Count());
		brep.Dispose();
		// A second Dispose must not throw.
		brep.Dispose();
		Assert.True(brep.IsDisposed);
	}
}
