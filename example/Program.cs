// Does the Unity engine's part: a GameObject, the script, its fields as the Inspector sets them, Start.
using System;
using System.Reflection;
using UnityEngine;

// With one argument, only reads the resource of that name, as text and as an image, then stops.
if (args.Length == 1) {
	Console.WriteLine(ResourceLoader.ReadData(args[0]));
	Console.WriteLine("image: " + (ResourceLoader.ReadImage(args[0]) != null));
	return;
}
PieChartProgress pie = new GameObject().AddComponent<PieChartProgress>();
pie.radius = float.Parse(args[0]);
pie.resolution = int.Parse(args[1]);
pie.Value = float.Parse(args[2]);
pie.aMaterial = new Material();
// Start is not public, so it is called by reflection.
typeof(PieChartProgress).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pie, null);
Mesh mesh = pie.gameObject.GetComponent<MeshFilter>().mesh;
foreach (Vector3 v in mesh.vertices)
	Console.WriteLine($"{v.x:0.###;-0.###;0} {v.y:0.###;-0.###;0}");
Console.WriteLine(string.Join(" ", mesh.triangles));
Console.WriteLine(pie.Value);
