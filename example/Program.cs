using System;
using System.Linq;
using System.Reflection;
using DevExpress.UserSkins;
using Teigha.BoundaryRepresentation;

// the skin host's part: every public SkinInfo... property gives { skin name, resource-name prefix }
foreach (object catalog in new object[] { new ObvaRia(), new SimpleEditorGrid(), new ZaltaRen() })
{
	Console.WriteLine(catalog.GetType().Name);
	// Only properties whose names begin with SkinInfo are read; each must give at least two
	// strings or skin[1] throws.
	foreach (PropertyInfo property in catalog.GetType().GetProperties().Where(p => p.Name.StartsWith("SkinInfo")))
	{
		string[] skin = (string[])property.GetValue(catalog);
		Console.WriteLine($"\t{property.Name}: {skin[0]} ({skin[1]})");
	}
}

// the CAD host's part: a cube, 8 corners and 6 quads, handed to the wrapper as a native brep
int[][] quads = { new[] { 0, 3, 2, 1 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 }, new[] { 1, 2, 6, 5 }, new[] { 2, 3, 7, 6 }, new[] { 3, 0, 4, 7 } };
// One complex holding one shell; each quad becomes a face with a single loop.
int[][][][][] cube = { new[] { quads.Select(quad => new[] { quad }).ToArray() } };
using (Brep brep = new Brep(HostSolid.build(cube), true))
{
	// For a cube: 1 complex, 1 shell, 6 faces, 12 edges, 8 vertices.
	Console.WriteLine($"cube: {brep.Complexes.Count()} complex, {brep.Shells.Count()} shell, {brep.Faces.Count()} faces, {brep.Edges.Count()} edges, {brep.Vertices.Count()} vertices");
	Console.WriteLine("loops per edge: " + string.Join(" ", brep.Edges.Select(edge => edge.Loops.Count())));
	Console.WriteLine("edges per vertex: " + string.Join(" ", brep.Vertices.Select(vertex => vertex.Edges.Count())));
	BoundaryLoop loop = brep.Faces.First().Loops.First();
	var edges = loop.Edges.ToList();
	// Indices are positions in the unrotated list, so a 4-edge loop prints 1 2 3 0.
	Console.WriteLine("first loop walked from its second edge: " + string.Join(" ", loop.GetEdgesStartingFrom(edges[1]).Select(edge => edges.IndexOf(edge))));
}
