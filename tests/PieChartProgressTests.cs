/*
 * Builds a pie as the engine would, with fields set and its non-public Start called by reflection,
 * then checks the mesh and material left on its GameObject.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class PieChartProgressTests {
	static PieChartProgress Start (int resolution, float value) {
		PieChartProgress pie = new GameObject().AddComponent<PieChartProgress>();
		pie.radius = 2;
		pie.resolution = resolution;
		pie.Value = value;
		pie.aMaterial = new Material();
		typeof(PieChartProgress).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pie, null);
		return pie;
	}

	[Fact]
	public void StartThenAutoFillDrawsAFullPie () {
		PieChartProgress pie = Start(10, 0.25f);
		Mesh mesh = pie.gameObject.GetComponent<MeshFilter>().mesh;
		Assert.Same(pie.aMaterial, pie.gameObject.renderer.material);
		// A full pie is expected to hold resolution + 1 triangles: 10 gives 11, so 33 indices.
		Assert.Equal(33, mesh.triangles.Length);
		Assert.True(pie.Value >= 1);
	}

	[Fact]
	public void UpdateGraphicsRedrawsOnTheSameMeshFilter () {
		PieChartProgress pie = Start(7, 1);
		Mesh mesh = pie.gameObject.GetComponent<MeshFilter>().mesh;
		Assert.Equal(24, mesh.triangles.Length);
		Assert.Equal(0, mesh.vertices[15].y, 4);
		pie.Value = 0.25f;
		pie.UpdateGraphics();
		// The Mesh fetched before redrawing must show the new triangles, so UpdateGraphics has to
		// refill that same object.
		Assert.Equal(new[] { 0, 1, 2, 0, 3, 4 }, mesh.triangles);
		pie.resolution = 0;
		pie.UpdateGraphics();
		Assert.Equal(new[] { 0, 1, 2 }, mesh.triangles);
	}
}
