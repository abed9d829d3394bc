/*
 * Draws a pie wedge as a mesh on this object and grows it over time: Start draws once, then a
 * coroutine raises Value every frame and rebuilds the whole mesh through UpdateGraphics until
 * Value reaches 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PieChartProgress : MonoBehaviour {

	public Material aMaterial;
	public float radius;
	public int resolution;
	/// <summary>
	/// Fraction of the full circle to fill; 1 means 360 degrees.
	/// </summary>
	public float Value;
	
	private MeshFilter meshFilter;

	void Start () {
		UpdateGraphics();
		StartCoroutine(AutoFill ());
	}

	IEnumerator AutoFill()
	{
		// From 0 this takes about ten seconds of frame time.
		while(Value<1){
			yield return null;
			Value += Time.deltaTime*0.1f;
			UpdateGraphics();
		}
	}

	public void UpdateGraphics () {
		if(!meshFilter){
			meshFilter = gameObject.AddComponent<MeshFilter>();			
			gameObject.AddComponent<MeshRenderer>();
			gameObject.renderer.material = aMaterial;
		}
		
		List<Vector2> uvs = new List<Vector2>();
		List<Vector3> newVertices = new List<Vector3>();		
		List<int> newTriangles = new List<int>();	
		float u0 = 0f;
		float v0 = 0f;
		float u1 = 1f;
		float v1 = 1f;		
		int j = 0;
		
		newVertices.Add(new Vector3(0, 0, 0));
		uvs.Add(new Vector2(u0, v0));
		

		float resolutionIntervals = 360f / resolution;
		// E.g. resolution 36 gives 10-degree steps; Value 0.27 gives (int)(97.2 / 10) = 9 full
		// wedges covering 0 to 90 degrees.
		int resolutionLoopCounter = (int)(360 * Value / resolutionIntervals);
		
		float loopAngle = 0.0f;		
		float c, s;
		// Each wedge adds two fresh rim vertices, so wedge triangles never share vertices.
		for (int i = 0; i < resolutionLoopCounter; i++) {
			
			c = radius * Mathf.Cos((loopAngle * Mathf.PI / 180) + Mathf.Atan2(0, radius));
			s = radius * Mathf.Sin((loopAngle * Mathf.PI / 180) + Mathf.Atan2(0, radius));
			newVertices.Add(new Vector3(c, s, 0));
			uvs.Add(new Vector2(u0, v1));
			
			loopAngle += resolutionIntervals;
			
			c = radius * Mathf.Cos((loopAngle * Mathf.PI / 180) + Mathf.Atan2(0, radius));
			s = radius * Mathf.Sin((loopAngle * Mathf.PI / 180) + Mathf.Atan2(0, radius));
			newVertices.Add(new Vector3(c, s, 0));
			uvs.Add(new Vector2(u1, v1));
			
			newTriangles.Add(0);
			newTriangles.Add(j + 1);
			newTriangles.Add(j + 2);
			j = j + 2;			
		}

		// The last wedge runs from the last full step to Value * 360, e.g. 90 to 97.2 degrees; it
		// has zero width when Value falls on a step.
		c = radius * Mathf.Cos((loopAngle * Mathf.PI / 180) + Mathf.Atan2(0, radius));
		s = radius * Mathf.Sin((loopAngle * Mathf.PI / 180) + Mathf.Atan2(0, radius));
		newVertices.Add(new Vector3(c, s, 0));
		uvs.Add(new Vector2(u0, v1));

		loopAngle = Value * 360;
		Debug.Log("a: " + loopAngle);
		c = radius * Mathf.Cos((loopAngle * Mathf.PI / 180) + Mathf.Atan2(0, radius));
		s = radius * Mathf.Sin((loopAngle * Mathf.PI / 180) + Mathf.Atan2(0, radius));
		newVertices.Add(new Vector3(c, s, 0));
		uvs.Add(new Vector2(u1, v1));
		
		newTriangles.Add(0);
		newTriangles.Add(j + 1);
		newTriangles.Add(j + 2);

		meshFilter.mesh.vertices = newVertices.ToArray();
		meshFilter.mesh.uv = uvs.ToArray();
		meshFilter.mesh.triangles = newTriangles.ToArray();
		meshFilter.mesh.Optimize();
		meshFilter.mesh.RecalculateNormals();
	}
}
