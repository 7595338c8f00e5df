/*
 * Projects a textured decal onto nearby meshes by clipping their triangles to a unit box in the
 * decal's local space. collectObjects gathers GameObjects with a DecalTarget whose colliders touch
 * a sphere around the box. constructDecal then moves each target triangle into decal space, keeps
 * whole triangles that fit in the box, and clips the rest against the box's square footprint in
 * XZ. It writes the result into the decal's own mesh. The static buffers are shared by every decal
 * and refilled from index zero on each build, which runs from spawnDecal and, in play and edit
 * mode alike, from Update.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class GeometryDecal : MonoBehaviour
{
	public GameObject output;

	private Vector3 lastPosition;
	private Quaternion lastRotation;
	private Vector3 lastLocalScale;

	/// <summary>
	/// Capacity of the shared buffers: one build can emit at most this many vertices, three per
	/// output triangle.
	/// </summary>
	private const int MAXIMUM_DECAL_BASE = 32000;
	private static Vector3[] decalVertices = new Vector3[MAXIMUM_DECAL_BASE];
	private static Vector2[] decalUvs = new Vector2[MAXIMUM_DECAL_BASE];
	private static int[] decalTriangles = new int[MAXIMUM_DECAL_BASE * 3];
	private static Vector3[] cropped = new Vector3[32];
	private static float[] scores = new float[32];

	/// <summary>
	/// Tests P against triangle ABC in the XZ plane by the sign of each edge's 2D cross product.
	/// Points on an edge count as inside, and only one winding passes, which is why the caller
	/// passes vertices 0, 2, 1. Example: A=(0,0), B=(1,0), C=(0,1), P=(0.2,0.2) in (x,z) give
	/// AB=0.2, BC=0.6, CA=0.2, so true.
	/// </summary>
	private static bool InsideTriangleIgnoreY(Vector3 A, Vector3 B, Vector3 C, Vector3 P)
	{
		float apx = P.x - A.x;
		float apz = P.z - A.z;

		float bpx = P.x - B.x;
		float bpz = P.z - B.z;

		float cpx = P.x - C.x;
		float cpz = P.z - C.z;

		float abx = B.x - A.x;
		float abz = B.z - A.z;

		float cax = A.x - C.x;
		float caz = A.z - C.z;

		float cbx = C.x - B.x;
		float cbz = C.z - B.z;

		float AB = (abx * apz - abz * apx);
		float BC = (cbx * bpz - cbz * bpx);
		float CA = (cax * cpz - caz * cpx);
		
		return (AB >= 0 && BC >= 0 && CA >= 0);
	}


	private static float DotIgnoreY(Vector3 A, Vector3 B) {
		return A.x * B.x + A.z * B.z;
	}
	
	/// <summary>
	/// Intersects segment p0-p1 with segment p2-p3 in XZ; v is the parameter along the first and u
	/// along the second, and the hit takes its Y along p0-p1. Parallel segments make div infinite,
	/// so the range test fails and it returns false. Example: p0=(-1,0,0), p1=(1,2,0), p2=(0,0,-1),
	/// p3=(0,0,1) give div 0.25, u=v=0.5, i=(0,1,0).
	/// </summary>
	private static bool LineIntersectionIgnoreY(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, out Vector3 i) {
		float v;
		float u;
		float d1x = (p1.x - p0.x);
		float d1z = (p1.z - p0.z);
		float d1y = (p1.y - p0.y);
		float d2x = (p3.x - p2.x);
		float d2z = (p3.z - p2.z);
		float div = 1 / (-d2x * d1z + d1x * d2z);
		u = (-d1z * (p0.x - p2.x) + d1x * (p0.z - p2.z)) * div;
		v = (d2x * (p0.z - p2.z) - d2z * (p0.x - p2.x)) * div;
		if (u >= 0 && u <= 1 && v >= 0 && v <= 1) {
			i = new Vector3((p0.x + (v * d1x)), p0.y + (v * d1y), (p0.z + (v * d1z)));
			return true;
		}
		i = Vector3.zero;
		return false;
	}

	/// <summary>
	/// Solves n·p + d = 0 for y at the given x and z, lifting a footprint point onto the triangle's
	/// plane; it needs a plane with nonzero normal.y.
	/// </summary>
	private static Vector3 pointOnAPlaneWithSampledY (Vector3 point, Plane plane) {
		float y = -(plane.normal.z * point.z + plane.distance + plane.normal.x * point.x) / plane.normal.y;
		return new Vector3(point.x, y, point.z);
	}
	
	private static void constructDecal(GameObject decalContainer, GameObject[] objects)
	{
		// The decal volume is the unit cube centred on the decal's local origin; cubeVertices are
		// its four bottom corners, used as the XZ square for clipping.
		Bounds cube = new Bounds(Vector3.zero, Vector3.one);
		int decalVertex = 0;
		Vector3[] cubeVertices = new Vector3[] {
			new Vector3(-0.5f, -0.5f, -0.5f),
			new Vector3(-0.5f, -0.5f, 0.5f),
			new Vector3(0.5f, -0.5f, 0.5f),
			new Vector3(0.5f, -0.5f, -0.5f)
		};
		foreach (GameObject gameObject in objects)
		{
			if (gameObject.GetComponentInChildren<MeshFilter>()) {
				Mesh mesh = gameObject.GetComponentInChildren<MeshFilter>().sharedMesh;
				// Each build that includes this object bumps a static counter, and the ritual
				// fires only on the build that brings it to exactly 15.
				if (gameObject.name == "paintBribenia") {
					FPSInputController.bribeniaBloodSplatterOnPlatform++;
					if (FPSInputController.bribeniaBloodSplatterOnPlatform == 15) {
						GameManager.ritualPerformed();
					}
				}
				Vector3[] vertices = mesh.vertices;
				Vector3[] normals = mesh.normals;
				int[] meshTriangles = mesh.triangles;
				Matrix4x4 localToDecalMatrix = decalContainer.transform.worldToLocalMatrix * gameObject.transform.localToWorldMatrix;
				for (int i = 0; i < meshTriangles.Length; i += 3) {
					Vector3[] triangleVertices = new[] {
						localToDecalMatrix.MultiplyPoint3x4(vertices[meshTriangles[i]]), 
						localToDecalMatrix.MultiplyPoint3x4(vertices[meshTriangles[i + 1]]),
						localToDecalMatrix.MultiplyPoint3x4(vertices[meshTriangles[i + 2]])
					};
					Vector3[] triangleNormals = new[] {
						localToDecalMatrix.MultiplyVector(normals[meshTriangles[i]]), 
						localToDecalMatrix.MultiplyVector(normals[meshTriangles[i + 1]]),
						localToDecalMatrix.MultiplyVector(normals[meshTriangles[i + 2]])
					};
					// Contained triangles are copied as they are. UVs are x and z shifted by 0.5,
					// so the footprint maps to 0..1: x=-0.5, z=0.25 gives uv (0, 0.75). The normal
					// offset is multiplied by zero, so vertices stay on the surface.
					if (cube.Contains(triangleVertices[0]) && cube.Contains(triangleVertices[1]) && cube.Contains(triangleVertices[2])) {
						decalVertices[decalVertex] = triangleVertices[0] + triangleNormals[0] * 0.00f;
						decalVertices[decalVertex + 1] = triangleVertices[1] + triangleNormals[1] * 0.00f;
						decalVertices[decalVertex + 2] = triangleVertices[2] + triangleNormals[2] * 0.00f;
						decalUvs[decalVertex].x = triangleVertices[0].x + 0.5f;
						decalUvs[decalVertex].y = triangleVertices[0].z + 0.5f;
						decalUvs[decalVertex + 1].x = triangleVertices[1].x + 0.5f;
						decalUvs[decalVertex + 1].y = triangleVertices[1].z + 0.5f;
						decalUvs[decalVertex + 2].x = triangleVertices[2].x + 0.5f;
						decalUvs[decalVertex + 2].y = triangleVertices[2].z + 0.5f;
						decalTriangles[decalVertex] = decalVertex;
						decalTriangles[decalVertex + 1] = decalVertex + 1;
						decalTriangles[decalVertex + 2] = decalVertex + 2;
						decalVertex += 3;
					} else if (
						triangleVertices[0].y >= -0.5f && 
						triangleVertices[1].y >= -0.5f && 
						triangleVertices[2].y >= -0.5f && 
						triangleVertices[0].y <= 0.5f && 
						triangleVertices[1].y <= 0.5f && 
						triangleVertices[2].y <= 0.5f) {
						// Triangles reaching here lie within the box's Y range but leave its
						// footprint; triangles crossing its top or bottom are dropped entirely.
						int croppedTriangleVerticesCount = 0;
						Plane plane = new Plane(triangleVertices[0], triangleVertices[1], triangleVertices[2]);
						for(int cubeVertex = 0; cubeVertex < 4; cubeVertex++)
						{
							// Box corners inside the triangle's footprint become polygon points,
							// lifted onto the triangle's plane.
							if (InsideTriangleIgnoreY(triangleVertices[0], triangleVertices[2], triangleVertices[1], cubeVertices[cubeVertex])) {
								cropped[croppedTriangleVerticesCount++] = GeometryDecal.pointOnAPlaneWithSampledY(cubeVertices[cubeVertex], plane);
							}
						}
						// With all four corners inside, the square itself is the clipped shape and
						// the edges need no clipping.
						if (croppedTriangleVerticesCount < 4) {
							for(int triangleVertex = 0; triangleVertex < 3; triangleVertex++) {
								Vector3 trVrt0 = triangleVertices[triangleVertex];
								Vector3 trVrt1 = triangleVertices[(triangleVertex + 1) % 3];
								Vector3 trDir = trVrt1 - trVrt0;
								// Each triangle edge adds its start vertex if that lies in the
								// box, then its crossings with the square's edges.
								if (cube.Contains(trVrt0)) {
									cropped[croppedTriangleVerticesCount++] = trVrt0;
								}
								int intersectionsCount = 0;
								Vector3 intersection = Vector3.zero;
								for (int cubeVertex = 0; cubeVertex < 4; cubeVertex++) {
									Vector3 cbVrt0 = cubeVertices[cubeVertex];
									Vector3 cbVrt1 = cubeVertices[(cubeVertex + 1) % 4];
									
									if (LineIntersectionIgnoreY (trVrt0, trVrt1, cbVrt0, cbVrt1, out intersection)) {
										// An edge can cross the square twice; the second hit goes
										// before the first if it is nearer trVrt0 along the edge,
										// keeping points in edge order.
										if (intersectionsCount == 0) {
											cropped[croppedTriangleVerticesCount++] = intersection;	
											intersectionsCount++;
										} else {
											Vector3 d1 = cropped[croppedTriangleVerticesCount - 1] - trVrt0;
											Vector3 d2 = intersection - trVrt0;
											if (DotIgnoreY (trDir, d1) < DotIgnoreY (trDir, d2)) {
												cropped[croppedTriangleVerticesCount++] = intersection;
											} else {
												Vector3 temp = cropped[croppedTriangleVerticesCount - 1];
												cropped[croppedTriangleVerticesCount - 1] = intersection;
												cropped[croppedTriangleVerticesCount++] = temp;
											}
											intersectionsCount++;	
										}
										
									}
								}
							}
						}
						// Points are put in angular order around their centroid by an insertion
						// sort on atan2 of x and z, giving a convex outline.
						Vector3 center = Vector3.zero;
						for(int index = 0; index < croppedTriangleVerticesCount; index++)
						{
							center += cropped[index];
						}
						center /= croppedTriangleVerticesCount;
						for (int index = 0; index < croppedTriangleVerticesCount; index++) {
							scores[index] = Mathf.Atan2 (cropped [index].x - center.x, cropped [index].z - center.z);
						}
						for (int index = 1; index < croppedTriangleVerticesCount; index++) {
							for (int swapIndex = index; swapIndex > 0 && scores[swapIndex] < scores[swapIndex - 1]; swapIndex--) {
								var oldScore = scores[swapIndex - 1];
								scores[swapIndex - 1] = scores[swapIndex];
								scores[swapIndex] = oldScore;
								var oldVertex = cropped[swapIndex - 1];
								cropped[swapIndex - 1] = cropped[swapIndex];
								cropped[swapIndex] = oldVertex;
							}
						}
						// Fewer than three points emit nothing. The polygon is fanned around its
						// last point: five points give triangles (0,1,4), (1,2,4), (2,3,4).
						if (croppedTriangleVerticesCount >= 3) {
							for (int croppedTriangleVertex = 0; croppedTriangleVertex < croppedTriangleVerticesCount - 2; croppedTriangleVertex++) {
								decalVertices[decalVertex] = cropped[croppedTriangleVertex] + plane.normal * 0.00f;
								decalVertices[decalVertex + 1] = cropped[croppedTriangleVertex + 1] + plane.normal * 0.00f;
								decalVertices[decalVertex + 2] = cropped[croppedTriangleVerticesCount - 1] + plane.normal * 0.00f;
								decalUvs[decalVertex].x = decalVertices[decalVertex].x + 0.5f;
								decalUvs[decalVertex].y = decalVertices[decalVertex].z + 0.5f;
								decalUvs[decalVertex + 1].x = decalVertices[decalVertex + 1].x + 0.5f;
								decalUvs[decalVertex + 1].y = decalVertices[decalVertex + 1].z + 0.5f;
								decalUvs[decalVertex + 2].x = decalVertices[decalVertex + 2].x + 0.5f;
								decalUvs[decalVertex + 2].y = decalVertices[decalVertex + 2].z + 0.5f;
								decalTriangles[decalVertex] = decalVertex;
								decalTriangles[decalVertex + 1] = decalVertex + 1;
								decalTriangles[decalVertex + 2] = decalVertex + 2;
								decalVertex += 3;
							}
						}
					}
				}
			} 
		}
		// Only the first decalVertex entries belong to this build; the rest of the shared buffers
		// hold older data.
		Vector3[] usedDecalVertices = new Vector3[decalVertex];
		System.Array.Copy(decalVertices, usedDecalVertices, decalVertex);
		Vector2[] usedDecalUvs = new Vector2[decalVertex];
		System.Array.Copy(decalUvs, usedDecalUvs, decalVertex);
		int[] usedDecalTriangles = new int[decalVertex];
		System.Array.Copy(decalTriangles, usedDecalTriangles, decalVertex);
		Mesh decalMesh = decalContainer.GetComponent<MeshFilter>().mesh;
		// Clearing first drops the old triangles, so a vertex array of a different length can be
		// assigned.
		decalMesh.Clear();
		decalMesh.vertices = usedDecalVertices;
		decalMesh.uv = usedDecalUvs;
		decalMesh.triangles = usedDecalTriangles;
		decalMesh.RecalculateNormals();
	}
	
	private void Update()
	{
		// Rebuilds only when position, rotation or local scale changed since the last build.
		if (lastPosition == transform.position && lastRotation == transform.rotation && lastLocalScale == transform.localScale) {
			return;
		}
		// Half of lossyScale's magnitude is half the box's diagonal, so the sphere encloses the
		// box; scale (1,1,1) gives radius about 0.866.
		GameObject[] objects = collectObjects(transform.position, transform.lossyScale.magnitude * 0.5f);
		constructDecal(gameObject, objects);
		lastPosition = transform.position;
		lastRotation = transform.rotation;
		lastLocalScale = transform.localScale;
	}

	/// <summary>
	/// Incremented on each collection so a DecalTarget reached through several colliders is added
	/// once per call.
	/// </summary>
	private static uint collectionMarker = 0;
	private static GameObject[] collectObjects(Vector3 position, float radius) {
		Collider[] colliders = Physics.OverlapSphere(position, radius);
		collectionMarker++;
		List<GameObject> objects = new List<GameObject>();
		for (int i = 0; i < colliders.Length; i++) {
			DecalTarget decalTarget = colliders[i].gameObject.GetComponent<DecalTarget>();
			if (decalTarget != null) {
				if (decalTarget.collectionAlgorithmMarker != collectionMarker) {
					decalTarget.collectionAlgorithmMarker = collectionMarker;
					objects.Add(colliders[i].gameObject);
				}
			}
		}
		return objects.ToArray();
	}

	public static GameObject spawnDecal(Vector3 position, Quaternion rotation, Vector3 scale, Material material, Transform parent) {
		GameObject decal = new GameObject();
		decal.transform.position = position;
		// The extra -90 degrees about X turns the decal's local Y, its projection axis, onto the
		// given rotation's negative Z.
		decal.transform.rotation = rotation * Quaternion.Euler(-90, 0, 0);
		decal.transform.localScale = scale;
		decal.AddComponent<MeshFilter>();
		decal.AddComponent<MeshRenderer>().material = material;
		GameObject[] objects = collectObjects(position, scale.magnitude * 0.5f);
		constructDecal(decal, objects);
		decal.transform.parent = parent;
		return decal;
	}
}
