/*
 * On Awake, reads test.sap from the desktop folder and builds one named mesh object per record.
 * Each record is a name line, a triangle count, three index lines per triangle, one discarded
 * line, a vertex count and the vertex coordinate lines. Normals are recalculated, and the mesh
 * data is uploaded with its CPU copy released, so scripts cannot read the meshes back afterwards.
 */
using UnityEngine;
using System.IO;
using System.Globalization;

public class LoadSap : MonoBehaviour
{
    void Awake()
    {
        StreamReader theReader = File.OpenText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), "test.sap"));
        // The using block closes the reader even when a parse throws on a malformed line.
        using (theReader)
        {
            while (!theReader.EndOfStream)
            {
                string name = theReader.ReadLine();
                int triCount = int.Parse(theReader.ReadLine());

                int[] tris = new int[triCount*3];
                for (int i = 0; i < triCount * 3; i++) {
                    tris[i] = int.Parse(theReader.ReadLine());
                }
                // This line between the index block and the vertex count is read and discarded.
                theReader.ReadLine();

                int vertexCount = int.Parse(theReader.ReadLine());
                // Each vertex takes three lines, x then y then z; values are parsed with the
                // invariant culture's dot decimal separator.
                Vector3[] vertices = new Vector3[vertexCount*3];
                for (int i = 0; i < vertexCount; i++)
                {
                    vertices[i].x = float.Parse(theReader.ReadLine(), CultureInfo.InvariantCulture);
                    vertices[i].y = float.Parse(theReader.ReadLine(), CultureInfo.InvariantCulture);
                    vertices[i].z = float.Parse(theReader.ReadLine(), CultureInfo.InvariantCulture);
                }

                Mesh mesh = new Mesh();
                mesh.vertices = vertices;
                mesh.triangles = tris;
                mesh.RecalculateNormals();
                mesh.UploadMeshData(true);

                GameObject go = new GameObject();
                go.name = name;
                go.AddComponent<MeshFilter>().mesh = mesh;
                go.AddComponent<MeshRenderer>();
            }
        }
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
