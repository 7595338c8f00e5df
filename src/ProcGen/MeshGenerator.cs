/*
 * Builds platform and wall geometry for a procedural level as plain vertex and index arrays in
 * Algorithm.MeshData. GeneratePlatformMeshes assembles a platform from a core box plus, for each
 * turn flag, a connector and a strip that meet the core at matching corner coordinates.
 * GenerateRenderMesh welds such a list into one flat-shaded mesh with a lowered top, a rim band,
 * three index groups and their UVs. GenerateWallMesh and GenerateWallEdgeMesh build a wall box and
 * its stepped cap directly. BendPlatform later lifts every vertex of a platform's collision and
 * render meshes along a height profile taken from Algorithm.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ProcGen
{
    /// <summary>
    /// Class containing all logic related to generating platform and wall meshes.
    /// </summary>
    class MeshGenerator
    {
        /// <summary>
        /// Creates a collision and render meshes to be used in a platform based on platform data
        /// </summary>
        /// <param name="platform">The data of the platform to generate a mesh for</param>
        /// <returns>A Meshdata array containing the collision and render meshes for the platform</returns>
        internal static Algorithm.MeshData[] GeneratePlatformMeshes(Algorithm.PlatformData platform)
        {
            // Collects the pieces in output order: the side meshes from the helper come first and
            // the core box is added last, so it is always the final element.
            List<Algorithm.MeshData> meshList = new List<Algorithm.MeshData>();

            // topPlane is the whole core box rather than just its top face: x from -0.5 to 0.5, y
            // from 0 to 1, running along +z from 0.
            Algorithm.MeshData topPlane = new Algorithm.MeshData();
            List<Vector3> vertices = new List<Vector3>();
            List<int> tris = new List<int>();

            // Vertices 0 to 3 are the z = 0 end in the order bottom-left, bottom-right, top-right,
            // top-left; every branch below indexes them by these positions.
            vertices.AddRange(new Vector3[] { new Vector3(-0.5f, 0, 0), new Vector3(0.5f, 0, 0), new Vector3(0.5f, 1, 0), new Vector3(-0.5f, 1, 0) });
            // Closes the z = 0 end with two triangles.
            tris.AddRange(new int[] { 0, 2, 1, 0, 3, 2 });

            // A straight platform is a full box out to z = length; otherwise the box ends in a
            // slanted or pointed face at the turn and the turn pieces carry on from that face.
            if (platform.straight)
            {
                // Vertices 4 to 7 repeat the 0 to 3 pattern at z = length.
                vertices.AddRange(new Vector3[] { new Vector3(-0.5f, 0, platform.length), new Vector3(0.5f, 0, platform.length), new Vector3(0.5f, 1, platform.length), new Vector3(-0.5f, 1, platform.length) });
                // Far end cap (5,6,7 and 5,7,4) and bottom face (0,1,5 and 0,5,4); the two long
                // walls and the top are added per turn case below because they must be split at
                // the turn positions.
                tris.AddRange(new int[] { 5, 6, 7, 5, 7, 4, 0, 1, 5, 0, 5, 4 });
                
                if (platform.turnsLeft && platform.turnsRight)
                {
                    // Vertices 8, 11, 12 and 15 lie on the left wall at turnLeftStart and
                    // turnLeftStart + 2; vertices 9, 10, 13 and 14 lie on the right wall at
                    // turnRightStart and turnRightStart + 2.
                    vertices.AddRange(new Vector3[] { new Vector3(-0.5f, 0, platform.turnLeftStart), new Vector3(0.5f, 0, platform.turnRightStart), new Vector3(0.5f, 1, platform.turnRightStart), new Vector3(-0.5f, 1, platform.turnLeftStart), new Vector3(-0.5f, 0, platform.turnLeftStart + 2), new Vector3(0.5f, 0, platform.turnRightStart + 2), new Vector3(0.5f, 1, platform.turnRightStart + 2), new Vector3(-0.5f, 1, platform.turnLeftStart + 2) });
                    // Each wall is built only before its turn start and after turn start + 2,
                    // leaving a 2-unit opening where the straight connector attaches, while the
                    // top is filled across all split points. For example, turnLeftStart = 4 leaves
                    // the left wall open from z = 4 to z = 6.
                    tris.AddRange(new int[] { 1, 2, 10, 1, 10, 9, 0, 8, 3, 3, 8, 11, 13, 14, 6, 13, 6, 5, 12, 7, 15, 12, 4, 7, 11, 10, 3, 3, 10, 2, 11, 15, 10, 10, 15, 14, 15, 7, 6, 15, 6, 14 });
                }
                else if (platform.turnsLeft)
                {
                    // The layout differs from the two-turn case: 8 to 11 are the left wall at
                    // turnLeftStart and turnLeftStart + 2, and 12 to 15 are the right wall at the
                    // same two z values.
                    vertices.AddRange(new Vector3[] { new Vector3(-0.5f, 0, platform.turnLeftStart), new Vector3(-0.5f, 1, platform.turnLeftStart), new Vector3(-0.5f, 0, platform.turnLeftStart + 2), new Vector3(-0.5f, 1, platform.turnLeftStart + 2), new Vector3(0.5f, 1, platform.turnLeftStart), new Vector3(0.5f, 1, platform.turnLeftStart + 2), new Vector3(0.5f, 0, platform.turnLeftStart), new Vector3(0.5f, 0, platform.turnLeftStart + 2) });
                    // Only the left wall keeps the opening between turnLeftStart and turnLeftStart
                    // + 2; the right wall is closed in three pieces split at the same z values,
                    // and the top in three strips.
                    tris.AddRange(new int[] { 0, 8, 3, 3, 8, 9, 10, 4, 11, 11, 4, 7, 2, 12, 14, 2, 14, 1, 12, 13, 14, 14, 13, 15, 15, 13, 6, 15, 6, 5, 3, 9, 12, 3, 12, 2, 9, 11, 12, 12, 11, 13, 11, 7, 6, 11, 6, 13 });
                }
                else if (platform.turnsRight)
                {
                    // Mirror of the left-turn layout: 8 to 11 lie on the right wall at
                    // turnRightStart and turnRightStart + 2, and 12 to 15 on the left wall.
                    vertices.AddRange(new Vector3[] { new Vector3(0.5f, 0, platform.turnRightStart), new Vector3(0.5f, 1, platform.turnRightStart), new Vector3(0.5f, 0, platform.turnRightStart + 2), new Vector3(0.5f, 1, platform.turnRightStart + 2), new Vector3(-0.5f, 1, platform.turnRightStart), new Vector3(-0.5f, 1, platform.turnRightStart + 2), new Vector3(-0.5f, 0, platform.turnRightStart), new Vector3(-0.5f, 0, platform.turnRightStart + 2) });
                    // Leaves the opening in the right wall only, from turnRightStart to
                    // turnRightStart + 2.
                    tris.AddRange(new int[] { 1, 2, 9, 1, 9, 8, 10, 11, 6, 10, 6, 5, 14, 12, 3, 14, 3, 0, 15, 13, 12, 15, 12, 14, 4, 7, 13, 4, 13, 15, 3, 12, 2, 2, 12, 9, 12, 13, 9, 9, 13, 11, 13, 7, 11, 11, 7, 6 });
                }
                else
                {
                    // With no turn the box is closed: right wall (1,2,6 and 1,6,5), left wall
                    // (3,0,4 and 3,4,7) and top (2,3,6 and 3,7,6).
                    tris.AddRange(new int[] { 1, 2, 6, 1, 6, 5, 3, 0, 4, 3, 4, 7, 2, 3, 6, 3, 7, 6 });
                }

                // The straight side pieces start exactly on the opening edges at x = ±0.5, so the
                // weld in GenerateRenderMesh joins them to the core.
                meshList.AddRange(GenerateStraightSideMeshes(platform));
            }
            else
            {
                // A non-straight platform has no vertices at z = length; it ends at the turn, and
                // that end face is left open because the sloped side pieces begin on its edge.
                if (platform.turnsLeft && platform.turnsRight)
                {
                    // Both turns give a pointed end: the left edge at turnLeftStart, the right
                    // edge at turnRightStart, and a tip at x = 0, z = turnLeftStart + 1 (vertex 8
                    // at the bottom, 9 at the top).
                    vertices.AddRange(new Vector3[] { new Vector3(-0.5f, 0f, platform.turnLeftStart), new Vector3(0.5f, 0f, platform.turnRightStart), new Vector3(0.5f, 1f, platform.turnRightStart), new Vector3(-0.5f, 1f, platform.turnLeftStart), new Vector3(0f, 0f, platform.turnLeftStart + 1), new Vector3(0f, 1f, platform.turnLeftStart + 1) });
                    // 7,9,6 and 4,5,8 are the top and bottom triangles of the tip; the tip's two
                    // vertical faces stay open for the sloped connectors, whose inner edge ends at
                    // the same x = 0 point.
                    tris.AddRange(new int[] { 1, 2, 6, 1, 6, 5, 4, 7, 3, 4, 3, 0, 4, 7, 3, 4, 3, 0, 1, 4, 0, 1, 5, 4, 3, 7, 6, 3, 6, 2, 7, 9, 6, 4, 5, 8 });
                }
                else if (platform.turnsLeft)
                {
                    // Left-only slope: the end runs from the left edge at turnLeftStart to the
                    // right edge at turnLeftStart + 1, one unit further along z.
                    vertices.AddRange(new Vector3[] { new Vector3(-0.5f, 0f, platform.turnLeftStart), new Vector3(0.5f, 0f, platform.turnLeftStart + 1f), new Vector3(0.5f, 1f, platform.turnLeftStart + 1f), new Vector3(-0.5f, 1f, platform.turnLeftStart) });
                    // Top, bottom and both long walls; the slanted face through 4 to 7 stays open
                    // for the left connector. The right-only branch uses the same index list
                    // because only the vertex positions differ.
                    tris.AddRange(new int[] { 3, 7, 2, 2, 7, 6, 1, 4, 0, 1, 5, 4, 1, 2, 6, 1, 6, 5, 0, 4, 7, 0, 7, 3 });
                }
                else
                {
                    // Reached by every non-straight platform without a left turn, whether or not
                    // turnsRight is set; the end is built as the mirror slope, with the right edge
                    // at turnRightStart and the left edge one unit later.
                    vertices.AddRange(new Vector3[] { new Vector3(-0.5f, 0f, platform.turnRightStart + 1), new Vector3(0.5f, 0f, platform.turnRightStart), new Vector3(0.5f, 1f, platform.turnRightStart), new Vector3(-0.5f, 1f, platform.turnRightStart + 1) });
                    tris.AddRange(new int[] { 3, 7, 2, 2, 7, 6, 1, 4, 0, 1, 5, 4, 1, 2, 6, 1, 6, 5, 0, 4, 7, 0, 7, 3 });
                }

                // Adds a strip plus a connector fitted to the slanted or pointed end built above.
                meshList.AddRange(GenerateSlopedSideMeshes(platform));
            }

            // Filled only after the branches, because each branch appended to the shared vertex
            // and index lists.
            topPlane.vertices = vertices.ToArray();
            topPlane.triangles = tris.ToArray();
            
            meshList.Add(topPlane);

            return meshList.ToArray();
        }

        /// <summary>
        /// Creates extruded side meshes for a platform with a straight data representation
        /// </summary>
        /// <param name="platform">The data of the platform</param>
        /// <returns>An array of the side meshes</returns>
        private static Algorithm.MeshData[] GenerateStraightSideMeshes(Algorithm.PlatformData platform)
        {
            // Each turn flag adds two pieces, a connector leaving the 2-unit wall opening and a
            // straight strip running on from it; with neither flag set the result is an empty
            // array.
            List<Algorithm.MeshData> meshList = new List<Algorithm.MeshData>();

            if (platform.turnsLeft)
            {
                Algorithm.MeshData leftMesh = new Algorithm.MeshData();
                // Connector corners 0 to 3 coincide with the opening edges of the core's left wall
                // (x = -0.5 at turnLeftStart and turnLeftStart + 2), and 4 to 7 form the strip's
                // start edge from (-2.5, turnLeftStart + 2) to (-1.5, turnLeftStart + 3). For
                // example, turnLeftStart = 4 joins the opening z = 4..6 to the edge from (-2.5, 6)
                // to (-1.5, 7).
                Vector3[] leftVertices = { new Vector3(-0.5f, 0f, platform.turnLeftStart), new Vector3(-0.5f, 0, platform.turnLeftStart + 2), new Vector3(-0.5f, 1, platform.turnLeftStart + 2), new Vector3(-0.5f, 1, platform.turnLeftStart), 
                                        new Vector3(-2.5f, 0, platform.turnLeftStart + 2), new Vector3(-1.5f, 0, platform.turnLeftStart + 3), new Vector3(-1.5f, 1, platform.turnLeftStart + 3), new Vector3(-2.5f, 1, platform.turnLeftStart + 2) };
                // Two slanted walls, top and bottom; both ends stay open because one meets the
                // core and the other the strip, and the weld in GenerateRenderMesh joins the
                // matching corners.
                int[] leftTris = { 4, 7, 3, 4, 3, 0, 1, 2, 6, 1, 6, 5, 3, 6, 2, 3, 7, 6, 0, 1, 5, 0, 5, 4 };
                leftMesh.vertices = leftVertices;
                leftMesh.triangles = leftTris;
                meshList.Add(leftMesh);

                Algorithm.MeshData leftMesh2 = new Algorithm.MeshData();
                // Strip corners 0 to 3 equal the connector's 4 to 7, and 4 to 7 form a square end
                // at z = turnLeftStart + turnLeftLength + 1, making a 1-unit-wide bar from x =
                // -2.5 to -1.5. With turnLeftStart = 4 and turnLeftLength = 10, it ends at z = 15.
                Vector3[] leftVertices2 = { new Vector3(-2.5f, 0, platform.turnLeftStart + 2), new Vector3(-1.5f, 0, platform.turnLeftStart + 3), new Vector3(-1.5f, 1, platform.turnLeftStart + 3), new Vector3(-2.5f, 1, platform.turnLeftStart + 2),
                                           new Vector3(-2.5f, 0, platform.turnLeftStart + platform.turnLeftLength + 1), new Vector3(-1.5f, 0, platform.turnLeftStart + platform.turnLeftLength + 1), new Vector3(-1.5f, 1, platform.turnLeftStart + platform.turnLeftLength + 1), new Vector3(-2.5f, 1, platform.turnLeftStart + platform.turnLeftLength + 1) };
                // Walls, top, bottom and the far cap (5,6,7 and 5,7,4); the start edge is left
                // open for the connector.
                int[] leftTris2 = { 1, 2, 6, 1, 6, 5, 0, 4, 3, 3, 4, 7, 2, 3, 6, 3, 7, 6, 0, 1, 4, 1, 5, 4, 5, 6, 7, 5, 7, 4 };
                leftMesh2.vertices = leftVertices2;
                leftMesh2.triangles = leftTris2;
                meshList.Add(leftMesh2);
            }

            if (platform.turnsRight)
            {
                Algorithm.MeshData rightMesh = new Algorithm.MeshData();
                // Mirrors the left connector in x (opening at x = 0.5, strip between 1.5 and 2.5);
                // each triangle's winding is reversed against the left version so faces keep the
                // same side outward after the mirror.
                Vector3[] rightVertices = { new Vector3(0.5f, 0, platform.turnRightStart), new Vector3(0.5f, 0, platform.turnRightStart + 2), new Vector3(0.5f, 1, platform.turnRightStart + 2), new Vector3(0.5f, 1, platform.turnRightStart), 
                                        new Vector3(2.5f, 0, platform.turnRightStart + 2), new Vector3(1.5f, 0, platform.turnRightStart + 3), new Vector3(1.5f, 1, platform.turnRightStart + 3), new Vector3(2.5f, 1, platform.turnRightStart + 2) };
                int[] rightTris = { 4, 3, 7, 4, 0, 3, 1, 6, 2, 1, 5, 6, 3, 2, 6, 3, 6, 7, 0, 5, 1, 0, 4, 5 };
                rightMesh.vertices = rightVertices;
                rightMesh.triangles = rightTris;
                meshList.Add(rightMesh);

                Algorithm.MeshData rightMesh2 = new Algorithm.MeshData();
                // Right strip, the x mirror of the left one, ending at z = turnRightStart +
                // turnRightLength + 1, with windings reversed as for the connector.
                Vector3[] rightVertices2 = { new Vector3(2.5f, 0, platform.turnRightStart + 2), new Vector3(1.5f, 0, platform.turnRightStart + 3), new Vector3(1.5f, 1, platform.turnRightStart + 3), new Vector3(2.5f, 1, platform.turnRightStart + 2),
                                           new Vector3(2.5f, 0, platform.turnRightStart + platform.turnRightLength + 1), new Vector3(1.5f, 0, platform.turnRightStart + platform.turnRightLength + 1), new Vector3(1.5f, 1, platform.turnRightStart + platform.turnRightLength + 1), new Vector3(2.5f, 1, platform.turnRightStart + platform.turnRightLength + 1) };
                int[] rightTris2 = { 1, 6, 2, 1, 5, 6, 0, 3, 4, 3, 7, 4, 2, 6, 3, 3, 6, 7, 0, 4, 1, 1, 4, 5, 5, 7, 6, 5, 4, 7 };
                rightMesh2.vertices = rightVertices2;
                rightMesh2.triangles = rightTris2;
                meshList.Add(rightMesh2);

            }
            return meshList.ToArray();
        }

        /// <summary>
        /// Creates extruded side meshes for a platform with a sloped data representation
        /// </summary>
        /// <param name="platform">The data of the platform</param>
        /// <returns>An array of the side meshes</returns>
        private static Algorithm.MeshData[] GenerateSlopedSideMeshes(Algorithm.PlatformData platform)
        {
            // Uses the same strips as the straight case, but each connector's inner edge follows
            // the slanted or pointed end of the core instead of a wall opening; here the strip is
            // added before its connector.
            List<Algorithm.MeshData> meshList = new List<Algorithm.MeshData>();

            if (platform.turnsLeft)
            {
                Algorithm.MeshData leftMesh2 = new Algorithm.MeshData();
                // Identical to the left strip of GenerateStraightSideMeshes.
                Vector3[] leftVertices2 = { new Vector3(-2.5f, 0, platform.turnLeftStart + 2), new Vector3(-1.5f, 0, platform.turnLeftStart + 3), new Vector3(-1.5f, 1, platform.turnLeftStart + 3), new Vector3(-2.5f, 1, platform.turnLeftStart + 2),
                                           new Vector3(-2.5f, 0, platform.turnLeftStart + platform.turnLeftLength + 1), new Vector3(-1.5f, 0, platform.turnLeftStart + platform.turnLeftLength + 1), new Vector3(-1.5f, 1, platform.turnLeftStart + platform.turnLeftLength + 1), new Vector3(-2.5f, 1, platform.turnLeftStart + platform.turnLeftLength + 1) };
                int[] leftTris2 = { 1, 2, 6, 1, 6, 5, 0, 4, 3, 3, 4, 7, 2, 3, 6, 3, 7, 6, 0, 1, 4, 1, 5, 4, 5, 6, 7, 5, 7, 4 };
                leftMesh2.vertices = leftVertices2;
                leftMesh2.triangles = leftTris2;
                meshList.Add(leftMesh2);

                Algorithm.MeshData leftMesh = new Algorithm.MeshData();
                // The inner edge runs from (-0.5, turnLeftStart) to the far end of the slope at
                // turnLeftStart + 1: at x = 0.5 when only the left turn exists, or at the x = 0
                // tip when both do, matching vertices 8 and 9 of the pointed core.
                Vector3[] leftVertices = { new Vector3(-0.5f, 0f, platform.turnLeftStart), new Vector3(platform.turnsRight ? 0f : 0.5f, 0, platform.turnLeftStart + 1), new Vector3(platform.turnsRight ? 0f : 0.5f, 1, platform.turnLeftStart + 1), new Vector3(-0.5f, 1, platform.turnLeftStart), 
                                        new Vector3(-2.5f, 0, platform.turnLeftStart + 2), new Vector3(-1.5f, 0, platform.turnLeftStart + 3), new Vector3(-1.5f, 1, platform.turnLeftStart + 3), new Vector3(-2.5f, 1, platform.turnLeftStart + 2) };
                // No end caps: one open end meets the core's slanted face and the other meets the
                // strip.
                int[] leftTris = { 1, 2, 6, 1, 6, 5, 0, 4, 3, 3, 4, 7, 2, 3, 6, 3, 7, 6, 0, 1, 4, 1, 5, 4 };
                leftMesh.vertices = leftVertices;
                leftMesh.triangles = leftTris;
                meshList.Add(leftMesh);
            }

            if (platform.turnsRight)
            {
                Algorithm.MeshData rightMesh2 = new Algorithm.MeshData();
                Vector3[] rightVertices2 = { new Vector3(2.5f, 0, platform.turnRightStart + 2), new Vector3(1.5f, 0, platform.turnRightStart + 3), new Vector3(1.5f, 1, platform.turnRightStart + 3), new Vector3(2.5f, 1, platform.turnRightStart + 2),
                                           new Vector3(2.5f, 0, platform.turnRightStart + platform.turnRightLength + 1), new Vector3(1.5f, 0, platform.turnRightStart + platform.turnRightLength + 1), new Vector3(1.5f, 1, platform.turnRightStart + platform.turnRightLength + 1), new Vector3(2.5f, 1, platform.turnRightStart + platform.turnRightLength + 1) };
                int[] rightTris2 = { 1, 6, 2, 1, 5, 6, 0, 3, 4, 3, 7, 4, 2, 6, 3, 3, 6, 7, 0, 4, 1, 1, 4, 5, 5, 7, 6, 5, 4, 7 };
                rightMesh2.vertices = rightVertices2;
                rightMesh2.triangles = rightTris2;
                meshList.Add(rightMesh2);

                Algorithm.MeshData rightMesh = new Algorithm.MeshData();
                // Mirror of the left connector: the inner edge goes from (0.5, turnRightStart) to
                // x = -0.5, or to the x = 0 tip, at turnRightStart + 1.
                Vector3[] rightVertices = { new Vector3(0.5f, 0, platform.turnRightStart), new Vector3(platform.turnsLeft ? 0f : -0.5f, 0, platform.turnRightStart + 1), new Vector3(platform.turnsLeft ? 0f : -0.5f, 1, platform.turnRightStart + 1), new Vector3(0.5f, 1, platform.turnRightStart), 
                                        new Vector3(2.5f, 0, platform.turnRightStart + 2), new Vector3(1.5f, 0, platform.turnRightStart + 3), new Vector3(1.5f, 1, platform.turnRightStart + 3), new Vector3(2.5f, 1, platform.turnRightStart + 2) };
                int[] rightTris = { 1, 6, 2, 1, 5, 6, 0, 3, 4, 3, 7, 4, 2, 6, 3, 3, 6, 7, 0, 4, 1, 1, 4, 5 };
                rightMesh.vertices = rightVertices;
                rightMesh.triangles = rightTris;
                meshList.Add(rightMesh);

            }

            return meshList.ToArray();
        }

        /// <summary>
        /// Merges the pieces into one mesh in stages: concatenate them, weld near vertices, add a
        /// lowered copy of the top joined to the original rim by a band, then give every triangle
        /// its own three vertices and sort the triangles into three groups with normals and UVs.
        /// Each triangles array must hold whole triangles indexing its own vertices; an empty
        /// meshes array yields empty arrays.
        /// </summary>
        internal static Algorithm.MeshData GenerateRenderMesh(Algorithm.MeshData[] meshes)
        {
            int vertexCount = 0;
            int triangleCount = 0;

            // Find the amount of vertices and triangles in the meshes
            for (int i = 0; i < meshes.Length; i++)
            {
                // These totals size the merged arrays exactly.
                vertexCount += meshes[i].vertices.Length;
                triangleCount += meshes[i].triangles.Length;
            }

            // Create tempoary arrays to store the vertex and triangle data
            Vector3[] vertices = new Vector3[vertexCount];
            int[] triangles = new int[triangleCount];

            int vertexProg = 0;
            int trianglesProg = 0;

            // Copy the vertex and triangle data to the tempoary arrays 
            for (int i = 0; i < meshes.Length; i++)
            {
                for (int j = 0; j < meshes[i].vertices.Length; j++)
                {
                    vertices[j + vertexProg] = meshes[i].vertices[j];
                }

                for (int j = 0; j < meshes[i].triangles.Length; j++)
                {
                    // Indices are shifted by the number of vertices already copied so they point
                    // into the merged array. For example, if the first mesh has 8 vertices, index
                    // 0 of the second becomes 8.
                    triangles[j + trianglesProg] = meshes[i].triangles[j] + vertexProg;
                }

                vertexProg += meshes[i].vertices.Length;
                trianglesProg += meshes[i].triangles.Length;
            }

            // Create a list to store a smaller amount of the vertices, removing duplicates with certain offsets
            List<Vector3> verticesSmall = new List<Vector3>();

            // Welds vertices closer than 0.1, so pieces built with the same corner coordinates,
            // such as a connector and the wall opening it meets, share vertices and form one
            // connected surface. verticesSmall keeps the first copy of each position in order of
            // appearance; the cost grows with vertices times kept vertices times indices.
            for (int i = 0; i < vertices.Length; i++)
            {
                bool duplicate = false;
                for (int j = 0; j < verticesSmall.Count; j++)
                {
                    if (Vector3.Distance(vertices[i], verticesSmall[j]) < 0.1f)
                    {
                        duplicate = true;
                        for (int k = 0; k < triangles.Length; k++)
                        {
                            if (triangles[k] == i)
                            {
                                // Points the indices of merged vertex i at the kept vertex j it
                                // matched.
                                triangles[k] = j;
                            }
                        }
                        break;
                    }
                }
                if (!duplicate)
                {
                    verticesSmall.Add(vertices[i]);
                    for (int k = 0; k < triangles.Length; k++)
                    {
                        if (triangles[k] == i)
                        {
                            // A new position becomes the last kept vertex, and its indices move to
                            // that slot.
                            triangles[k] = verticesSmall.Count - 1;
                        }
                    }
                }
            }

            // Calculate normals for all side triangles
            Vector3[] normals = new Vector3[triangles.Length];

            // Stores one face normal per triangle at triangle number i / 3, as the unnormalized
            // cross product of the two edges from the first vertex. Only triangles with vertices
            // both below and above y = 0.5, the vertical walls, get a value; the rest stay zero.
            for (int i = 0; i < triangles.Length; i += 3)
            {
                if (!(verticesSmall[triangles[i]].y > 0.5f && verticesSmall[triangles[i + 1]].y > 0.5f && verticesSmall[triangles[i + 2]].y > 0.5f))    // Only calculate for triangles that are not part of the top surface
                {
                    if (!(verticesSmall[triangles[i]].y < 0.5f && verticesSmall[triangles[i + 1]].y < 0.5f && verticesSmall[triangles[i + 2]].y < 0.5f)) // Only calculate for triangles that are not part of the bottom surface
                    {
                        Vector3 vec1 = verticesSmall[triangles[i + 1]] - verticesSmall[triangles[i]];
                        Vector3 vec2 = verticesSmall[triangles[i + 2]] - verticesSmall[triangles[i]];
                        // Equal to Vector3.Cross(vec1, vec2); its length is twice the triangle's
                        // area.
                        Vector3 normal = new Vector3((vec1.y * vec2.z - vec1.z * vec2.y), (vec1.z * vec2.x - vec1.x * vec2.z), (vec1.x * vec2.y - vec1.y * vec2.x));
                        normals[i / 3] = normal;
                    }
                }
            }

            // Calculate normals for all top surface vertices
            Vector3[] verticesNormalSmall = new Vector3[verticesSmall.Count];

            // Builds an offset copy for each vertex at y ≥ 0.5 to form the lowered top surface;
            // bottom vertices keep a zero entry and never get a copy.
            for (int i = 0; i < verticesSmall.Count; i++)
            {
                if (!(verticesSmall[i].y < 0.5f))   // Only calculate for vertices not part of the bottom surface
                {
                    List<Vector3> vertexNormals = new List<Vector3>();
                    // Gathers the face normals of every triangle using this vertex; top-only
                    // triangles contribute zero vectors, which add nothing to the sum.
                    for (int j = 0; j < triangles.Length; j += 3)
                    {
                        if (triangles[j] == i || triangles[j + 1] == i || triangles[j + 2] == i)
                        {
                            vertexNormals.Add(normals[j / 3]);
                        }
                    }
                    // Drops exact duplicates, so a wall quad whose two triangles give equal cross
                    // products counts once rather than twice against a neighbouring wall.
                    for (int j = 0; j < vertexNormals.Count; j++)
                    {
                        for (int k = j + 1; k < vertexNormals.Count; k++)
                        {
                            if (vertexNormals[j] == vertexNormals[k])
                            {
                                vertexNormals.RemoveAt(k);
                                k--;
                            }
                        }
                    }
                    Vector3 normal = Vector3.zero;
                    for (int j = 0; j < vertexNormals.Count; j++)
                    {
                        // Sums unit face directions; at a corner between a wall facing x and one
                        // facing z, this gives about (±0.71, 0, ±0.71) once flattened and
                        // normalized.
                        normal += vertexNormals[j].normalized;
                    }
                    // Only a horizontal shift is wanted, so the height part is removed before
                    // normalizing.
                    normal.y = 0;
                    normal.Normalize();
                    // Scales by 1/|x| capped at 2: a pure x normal gives 1, the 45° corner above
                    // gives about 1.41 so the copy ends 0.05 from both walls, and x = 0 makes 1/0
                    // infinite, which the clamp turns into 2.
                    normal *= Mathf.Clamp(1/Mathf.Abs(normal.x), 0f, 2f);
                    // Moves the copy 0.05 times that factor against the summed face direction. For
                    // example, a vertex at (0.5, 1, 3) touching one wall whose normal is along +x
                    // ends at (0.45, 0.95, 3).
                    normal *= -0.05f;
                    verticesNormalSmall[i] = verticesSmall[i] + normal;
                    // The copy sits 0.05 below the original top, which keeps it above 0.5 but
                    // below the 0.995 cut used for grouping.
                    verticesNormalSmall[i].y -= 0.05f;
                }
            }

            // Create an external reference changing the vertices above y = 0.5 to their normal counterparts
            int[] normalsReference = new int[verticesSmall.Count];

            // Appends each copy and records its index; the loop bound is the count taken before
            // appending, so copies are never revisited.
            for (int i = 0; i < normalsReference.Length; i++)
            {
                if (!(verticesSmall[i].y < 0.5f))   // Only make changes for vertices not part of the bottom surface
                {
                    verticesSmall.Add(verticesNormalSmall[i]);
                    normalsReference[i] = verticesSmall.Count - 1;
                }
            }

            // Update any normal vertices
            List<int> triangles2 = new List<int>();

            for (int i = 0; i < triangles.Length; i += 3)
            {
                // Top triangles move entirely onto the copies, so the top surface is drawn at the
                // lowered, shifted positions.
                if (verticesSmall[triangles[i]].y > 0.5f && verticesSmall[triangles[i + 1]].y > 0.5f && verticesSmall[triangles[i + 2]].y > 0.5f) // If all three vertices are normals -> change the contact points with normals
                {
                    triangles[i] = normalsReference[triangles[i]];
                    triangles[i + 1] = normalsReference[triangles[i + 1]];
                    triangles[i + 2] = normalsReference[triangles[i + 2]];
                }
                else if (verticesSmall[triangles[i]].y > 0.5f && verticesSmall[triangles[i + 1]].y > 0.5f && verticesSmall[triangles[i + 2]].y < 0.5f) // If first and second are normals -> Switch out index 1
                {
                    // A wall triangle with two top vertices gets two extra triangles forming a
                    // quad between its original top edge and the copies of those vertices; this is
                    // the band joining the wall rim to the lowered top.
                    triangles2.Add(triangles[i]);
                    triangles2.Add(normalsReference[triangles[i]]);
                    triangles2.Add(normalsReference[triangles[i + 1]]);

                    triangles2.Add(triangles[i]);
                    triangles2.Add(normalsReference[triangles[i + 1]]);
                    triangles2.Add(triangles[i + 1]);
                }
                else if (verticesSmall[triangles[i]].y > 0.5f && verticesSmall[triangles[i + 1]].y < 0.5f && verticesSmall[triangles[i + 2]].y > 0.5f) // If first and third are normals -> Switch out index 2
                {
                    // Same band, built on the edge between the first and third vertices.
                    triangles2.Add(triangles[i]);
                    triangles2.Add(normalsReference[triangles[i + 2]]);
                    triangles2.Add(normalsReference[triangles[i]]);

                    triangles2.Add(triangles[i]);
                    triangles2.Add(triangles[i + 2]);
                    triangles2.Add(normalsReference[triangles[i + 2]]);
                }
                else if (verticesSmall[triangles[i]].y < 0.5f && verticesSmall[triangles[i + 1]].y > 0.5f && verticesSmall[triangles[i + 2]].y > 0.5f) // If second and third are normals -> Switch out index 3
                {
                    // Same band, built on the edge between the second and third vertices.
                    triangles2.Add(triangles[i + 1]);
                    triangles2.Add(normalsReference[triangles[i + 1]]);
                    triangles2.Add(normalsReference[triangles[i + 2]]);

                    triangles2.Add(triangles[i + 1]);
                    triangles2.Add(normalsReference[triangles[i + 2]]);
                    triangles2.Add(triangles[i + 2]);
                }

                // Every triangle is kept, whether remapped onto copies, left as it is, or preceded
                // by its band; triangles with only one top vertex pass through unchanged.
                triangles2.Add(triangles[i]);
                triangles2.Add(triangles[i + 1]);
                triangles2.Add(triangles[i + 2]);
            }


            // Separate normal vertices into their own lists to assign different materials to the top and sides
            List<Vector3> verticesSidesMesh = new List<Vector3>();
            List<Vector3> verticesTopMesh = new List<Vector3>();
            List<Vector3> verticesSnowMesh = new List<Vector3>();

            List<int> verticesSidesIndexes = new List<int>();
            List<int> verticesTopIndexes = new List<int>();
            List<int> verticesSnowIndexes = new List<int>();


            // Groups triangles by height using the 0.995 cut. With bases at y = 0 and tops at y =
            // 1, as the generators above produce, the first group (all below 0.995) holds the
            // bottom faces and the lowered top at 0.95, the second (all above 0.5 but not all
            // below 0.995) holds the band, and the rest are the walls rising from y = 0 to the
            // rim.
            for (int i = 0; i < triangles2.Count; i += 3)
            {
                if (verticesSmall[triangles2[i]].y < 0.995f && verticesSmall[triangles2[i + 1]].y < 0.995f && verticesSmall[triangles2[i + 2]].y < 0.995f) // If all three vertices are sides -> Add them to a list dedicated to the side material
                {
                    // Every triangle gets three fresh vertices, so no vertex is shared and each
                    // can carry its own face's normal and UV; indices within a group simply run 0,
                    // 1, 2 and so on.
                    verticesSidesMesh.Add(verticesSmall[triangles2[i]]);
                    verticesSidesIndexes.Add(verticesSidesMesh.Count - 1);
                    verticesSidesMesh.Add(verticesSmall[triangles2[i + 1]]);
                    verticesSidesIndexes.Add(verticesSidesMesh.Count - 1);
                    verticesSidesMesh.Add(verticesSmall[triangles2[i + 2]]);
                    verticesSidesIndexes.Add(verticesSidesMesh.Count - 1);
                }
                else if (verticesSmall[triangles2[i]].y > 0.5f && verticesSmall[triangles2[i + 1]].y > 0.5f && verticesSmall[triangles2[i + 2]].y > 0.5f) // If all three vertices are on the top -> Add them to a list dedicated to the top material
                {
                    verticesTopMesh.Add(verticesSmall[triangles2[i]]);
                    verticesTopIndexes.Add(verticesTopMesh.Count - 1);
                    verticesTopMesh.Add(verticesSmall[triangles2[i + 1]]);
                    verticesTopIndexes.Add(verticesTopMesh.Count - 1);
                    verticesTopMesh.Add(verticesSmall[triangles2[i + 2]]);
                    verticesTopIndexes.Add(verticesTopMesh.Count - 1);
                }
                else // Otherwise -> Add them to a list dedicated to the snow material
                {
                    verticesSnowMesh.Add(verticesSmall[triangles2[i]]);
                    verticesSnowIndexes.Add(verticesSnowMesh.Count - 1);
                    verticesSnowMesh.Add(verticesSmall[triangles2[i + 1]]);
                    verticesSnowIndexes.Add(verticesSnowMesh.Count - 1);
                    verticesSnowMesh.Add(verticesSmall[triangles2[i + 2]]);
                    verticesSnowIndexes.Add(verticesSnowMesh.Count - 1);
                }
            }

            // Create a new vertices array with all vertices from each material list
            verticesSmall = new List<Vector3>();
            // Groups are laid out as sides, top, then snow, so each group's local indices must be
            // shifted by the sizes of the groups before it.
            verticesSmall.AddRange(verticesSidesMesh);
            verticesSmall.AddRange(verticesTopMesh);
            verticesSmall.AddRange(verticesSnowMesh);

            // Update the index reference on top vertices for the reorganized list
            for (int i = 0; i < verticesTopIndexes.Count; i++)
            {
                // For example, with 30 side vertices, top index 0 becomes 30.
                verticesTopIndexes[i] += verticesSidesMesh.Count;
            }

            // Update the index reference on snow vertices for the reorganized list
            for (int i = 0; i < verticesSnowIndexes.Count; i++)
            {
                verticesSnowIndexes[i] += verticesSidesMesh.Count + verticesTopMesh.Count;
            }

            // Create a new triangles array containing the altered triangles for the reorganized vertices
            triangles2 = new List<int>();
            // Since every index equals its own position, this list is just 0 up to the vertex
            // count minus 1, in group order.
            triangles2.AddRange(verticesSidesIndexes);
            triangles2.AddRange(verticesTopIndexes);
            triangles2.AddRange(verticesSnowIndexes);

            // Create an array containing the normal values for the changed vertices
            Vector3[] normals2 = new Vector3[verticesSmall.Count];

            // Update the normal values for the side vertices
            for (int i = 0; i < verticesSidesIndexes.Count; i++)
            {
                // Normals for the first group come from height alone: below 0.5 is the bottom,
                // pointing down; otherwise it is the lowered top, pointing up.
                if (verticesSmall[verticesSidesIndexes[i]].y < 0.5f)
                {
                    normals2[verticesSidesIndexes[i]] = new Vector3(0, -1, 0);
                }
                else
                {
                    normals2[verticesSidesIndexes[i]] = new Vector3(0, 1, 0);
                }
            }

            // Update the normal values for the top vertices
            for (int i = 0; i < verticesTopIndexes.Count; i += 3)
            {
                // Per-triangle normal from the cross product of its edges; all three fresh
                // vertices take it, which gives flat shading.
                Vector3 vec1 = verticesSmall[verticesTopIndexes[i + 1]] - verticesSmall[verticesTopIndexes[i]];
                Vector3 vec2 = verticesSmall[verticesTopIndexes[i + 2]] - verticesSmall[verticesTopIndexes[i]];
                Vector3 normal = Vector3.Cross(vec1, vec2).normalized;
                normals2[verticesTopIndexes[i]] = normal;
                normals2[verticesTopIndexes[i + 1]] = normal;
                normals2[verticesTopIndexes[i + 2]] = normal;

            }

            // Update the normal values for the snow vertices
            for (int i = 0; i < verticesSnowIndexes.Count; i += 3)
            {
                // Wall triangles get their face normal the same way.
                Vector3 vec1 = verticesSmall[verticesSnowIndexes[i + 1]] - verticesSmall[verticesSnowIndexes[i]];
                Vector3 vec2 = verticesSmall[verticesSnowIndexes[i + 2]] - verticesSmall[verticesSnowIndexes[i]];
                Vector3 normal = Vector3.Cross(vec1, vec2).normalized;
                normals2[verticesSnowIndexes[i]] = normal;
                normals2[verticesSnowIndexes[i + 1]] = normal;
                normals2[verticesSnowIndexes[i + 2]] = normal;

            }

            // Create tempoary arrays to store the submesh groups
            List<int> submesh0 = new List<int>();
            List<int> submesh1 = new List<int>();
            List<int> submesh2 = new List<int>();

            // Create array to store the uvs of the changed vertices
            Vector2[] uvs = new Vector2[verticesSmall.Count];
            Vector2[] uvs2 = new Vector2[verticesSmall.Count];
            Vector2[] uvs3 = new Vector2[verticesSmall.Count];

            // Divide the triangles into a submesh for each of the materials
            submesh0.AddRange(verticesSidesIndexes);
            // submesh0 covers every triangle, while submesh1 repeats the wall triangles and
            // submesh2 the band triangles, so those two groups appear in two index lists each.
            submesh0.AddRange(verticesTopIndexes);
            submesh0.AddRange(verticesSnowIndexes);
            submesh1.AddRange(verticesSnowIndexes);
            submesh2.AddRange(verticesTopIndexes);

            // Update the uv values for the vertices in each submesh group
            for (int i = 0; i < verticesSidesIndexes.Count; i++)
            {
                // The first group is mapped flat from above, with u = x and v = z.
                uvs[verticesSidesIndexes[i]] = new Vector2(verticesSmall[verticesSidesIndexes[i]].x, verticesSmall[verticesSidesIndexes[i]].z);
            }

            for (int i = 0; i < verticesSnowIndexes.Count; i++)
            {
                float offset = 1;
                // Wall vertices use their height as v in uvs; in uvs2, v is fixed at 1 for rim
                // vertices and 0.01 for base vertices.
                if (verticesSmall[verticesSnowIndexes[i]].y < 0.5f)
                {
                    offset = 0.01f;
                }
                // u = |x - 0.5| + z unrolls the walls: it grows with z along a side and with
                // distance from x = 0.5 across an end. For example, (0.5, 0, 3) gives (3, 0) and
                // uvs2 (0.15, 0.01), while (-0.5, 1, 3) gives (4, 1) and uvs2 (0.2, 1).
                uvs[verticesSnowIndexes[i]] = new Vector2(Mathf.Abs(verticesSmall[verticesSnowIndexes[i]].x - 0.5f) + verticesSmall[verticesSnowIndexes[i]].z, verticesSmall[verticesSnowIndexes[i]].y);
                uvs2[verticesSnowIndexes[i]] = new Vector2((Mathf.Abs(verticesSmall[verticesSnowIndexes[i]].x - 0.5f) + verticesSmall[verticesSnowIndexes[i]].z) * 0.05f, offset);
            }

            for (int i = 0; i < verticesTopIndexes.Count; i++)
            {
                float offset = 1;
                // For band vertices, v in uvs2 is 1 on the original rim (y ≥ 0.995) and 0.1 on the
                // lowered copy, and uvs is the flat (x, z) mapping of the first group.
                if (verticesSmall[verticesTopIndexes[i]].y < 0.995f)
                {
                    offset = 0.1f;
                }
                uvs[verticesTopIndexes[i]] = new Vector2(verticesSmall[verticesTopIndexes[i]].x, verticesSmall[verticesTopIndexes[i]].z);
                uvs2[verticesTopIndexes[i]] = new Vector2(Mathf.Abs(verticesSmall[verticesTopIndexes[i]].x - 0.5f) + verticesSmall[verticesTopIndexes[i]].z, offset);
            }

            // Create the final mesh with all data for the 3 submesh groups
            Algorithm.MeshData mesh = new Algorithm.MeshData();

            mesh.vertices = verticesSmall.ToArray();
            mesh.triangles = triangles2.ToArray();
            mesh.normals = normals2;
            mesh.submesh0 = submesh0.ToArray();
            mesh.submesh1 = submesh1.ToArray();
            mesh.submesh2 = submesh2.ToArray();
            mesh.submesh0uv = uvs;
            mesh.submesh1uv = uvs2;
            mesh.submesh2uv = uvs3;

            return mesh;
        }

        /// <summary>
        /// Builds a box 1 unit wide (x from -0.5 to 0.5), reaching from y = -8 to y = 3 and from z
        /// = 0 to wall.length, with end and side faces but no top or bottom face;
        /// GenerateWallEdgeMesh starts from the same four top corners.
        /// </summary>
        internal static Algorithm.MeshData GenerateWallMesh(Algorithm.WallData wall)
        {
            Algorithm.MeshData wallMesh = new Algorithm.MeshData();
            Vector3[] vertices = new Vector3[] { new Vector3(-0.5f, -8, 0), new Vector3(0.5f, -8, 0), new Vector3(0.5f, 3, 0), new Vector3(-0.5f, 3, 0),
                                                new Vector3(-0.5f, -8, wall.length), new Vector3(0.5f, -8, wall.length), new Vector3(0.5f, 3, wall.length), new Vector3(-0.5f, 3, wall.length) };
            // Faces in order: the z = 0 end, the z = length end, the right side at x = 0.5 and the
            // left side at x = -0.5.
            int[] triangles = new int[] { 0, 3, 2, 0, 2, 1, 5, 6, 7, 5, 7, 4, 1, 2, 6, 1, 6, 5, 4, 7, 3, 4, 3, 0 };

            Vector3[] normals = new Vector3[vertices.Length];

            // Vertices are shared between faces, so each keeps the normal of the last listed
            // triangle that uses it: 0, 3, 4 and 7 end with the left face's (-1, 0, 0), and 1, 2,
            // 5 and 6 with the right face's (1, 0, 0), and the end faces are shaded with those as
            // well.
            for (int i = 0; i < triangles.Length; i += 3)
            {
                Vector3 vec1 = vertices[triangles[i + 1]] - vertices[triangles[i]];
                Vector3 vec2 = vertices[triangles[i + 2]] - vertices[triangles[i]];
                Vector3 normal = Vector3.Cross(vec1, vec2).normalized;
                normals[triangles[i]] = normal;
                normals[triangles[i + 1]] = normal;
                normals[triangles[i + 2]] = normal;
            }

            Vector2[] uvs = new Vector2[vertices.Length];
            for (int i = 0; i < uvs.Length; i++)
            {
                // u = x + z wraps along the length and v is the height. For example, (0.5, 3, 10)
                // maps to (10.5, 3).
                uvs[i] = new Vector2(vertices[i].x + vertices[i].z, vertices[i].y);
            }

            wallMesh.vertices = vertices;
            wallMesh.triangles = triangles;
            wallMesh.normals = normals;
            wallMesh.uvs = uvs;

            return wallMesh;
        }

        /// <summary>
        /// Builds a stepped cap on the wall: five rectangular rings stacked outward and upward from
        /// the wall's top corners, joined by strips and closed by a flat top.
        /// </summary>
        internal static Algorithm.MeshData GenerateWallEdgeMesh(Algorithm.WallData wall)
        {
            Algorithm.MeshData wallMesh = new Algorithm.MeshData();

            // xOffset is the outward growth of each step in both x and z.
            float xOffset = 0.05f;
            // yOffset is the rise of each step.
            float yOffset = 0.15f;

            // Rings of four corners in the order (-x, 0), (+x, 0), (+x, length), (-x, length): 0
            // to 3 are the wall top at y = 3, 4 to 7 are widened by 0.05 at y = 3, 8 to 11 keep
            // that footprint at 3.15, 12 to 15 are widened by 0.1 at 3.15, and 16 to 19 keep that
            // at 3.3.
            Vector3[] vertices = new Vector3[] { new Vector3(-0.5f, 3, 0), new Vector3(0.5f, 3, 0), new Vector3(0.5f, 3, wall.length), new Vector3(-0.5f, 3, wall.length),
                                                 new Vector3(-0.5f - xOffset, 3, 0f - xOffset), new Vector3(0.5f + xOffset, 3, 0f - xOffset), new Vector3(0.5f + xOffset, 3, wall.length + xOffset), new Vector3(-0.5f - xOffset, 3, wall.length + xOffset), 
                                                 new Vector3(-0.5f - xOffset, 3 + yOffset, 0f - xOffset), new Vector3(0.5f + xOffset, 3 + yOffset, 0f - xOffset), new Vector3(0.5f + xOffset, 3 + yOffset, wall.length + xOffset), new Vector3(-0.5f - xOffset, 3 + yOffset, wall.length + xOffset),
                                                 new Vector3(-0.5f - xOffset * 2, 3 + yOffset, 0f - xOffset * 2), new Vector3(0.5f + xOffset * 2, 3 + yOffset, 0f - xOffset * 2), new Vector3(0.5f + xOffset * 2, 3 + yOffset, wall.length + xOffset * 2), new Vector3(-0.5f - xOffset * 2, 3 + yOffset, wall.length + xOffset * 2),
                                                 new Vector3(-0.5f - xOffset * 2, 3 + yOffset * 2, 0f - xOffset * 2), new Vector3(0.5f + xOffset * 2, 3 + yOffset * 2, 0f - xOffset * 2), new Vector3(0.5f + xOffset * 2, 3 + yOffset * 2, wall.length + xOffset * 2), new Vector3(-0.5f - xOffset * 2, 3 + yOffset * 2, wall.length + xOffset * 2) };
            // Each row after the first joins one ring to the next with eight triangles, two per
            // side, alternating flat ledges and vertical risers; the final two triangles cap ring
            // 16 to 19.
            int[] triangles = new int[] { 0, 4, 1, 1, 4, 5, 5, 2, 1, 5, 6, 2, 6, 7, 3, 6, 3, 2, 7, 4, 0, 7, 0, 3,
                                          5, 9, 10, 5, 10, 6, 6, 10, 11, 6, 11, 7, 7, 11, 8, 7, 8, 4, 4, 8, 9, 4, 9, 5,
                                          9, 13, 14, 9, 14, 10, 10, 14, 15, 10, 15, 11, 11, 15, 12, 11, 12, 8, 8, 12, 13, 8, 13, 9,
                                          13, 17, 18, 13, 18, 14, 14, 18, 19, 14, 19, 15, 15, 19, 16, 15, 16, 12, 12, 16, 17, 12, 17, 13,
                                          16, 19, 18, 16, 18, 17 };

            // As in GenerateWallMesh, each shared vertex keeps the normal of the last triangle
            // that lists it.
            Vector3[] normals = new Vector3[vertices.Length];

            for (int i = 0; i < triangles.Length; i += 3)
            {
                Vector3 vec1 = vertices[triangles[i + 1]] - vertices[triangles[i]];
                Vector3 vec2 = vertices[triangles[i + 2]] - vertices[triangles[i]];
                Vector3 normal = Vector3.Cross(vec1, vec2).normalized;
                normals[triangles[i]] = normal;
                normals[triangles[i + 1]] = normal;
                normals[triangles[i + 2]] = normal;
            }

            Vector2[] uvs = new Vector2[vertices.Length];
            for (int i = 0; i < uvs.Length; i++)
            {
                // u = x + z and v = y + z, so both coordinates run along the wall's length.
                uvs[i] = new Vector2(vertices[i].x + vertices[i].z, vertices[i].y + vertices[i].z);
            }


            wallMesh.vertices = vertices;
            wallMesh.triangles = triangles;
            wallMesh.normals = normals;
            wallMesh.uvs = uvs;

            return wallMesh;
        }

        /// <summary>
        /// Lifts every vertex of the platform's collision meshes and render mesh along a height
        /// profile. The profile is sampled at plat.position.z plus four times the vertex's local z,
        /// and the result is divided by four before it is added to y. For example, position.z = 100
        /// and local z = 2.5 sample at z = 110. The vertex arrays are edited in place and plat is
        /// returned.
        /// </summary>
        internal static Algorithm.Platform BendPlatform(Algorithm.Platform plat, Algorithm alg, float globalOffset, float heightOffset)
        {
            // Bend the collision mesh
            Algorithm.MeshData[] collisionMesh = plat.collisionMeshes;

            for(int i = 0; i < collisionMesh.Length; i++)
            {
                for(int j = 0; j < collisionMesh[i].vertices.Length; j++)
                {
                    // Only y changes; x and z stay put, so the platform follows the profile along
                    // its length.
                    float zOffset = alg.GetHeightOffset(plat.position.z + collisionMesh[i].vertices[j].z * 4, globalOffset) / 4;
                    collisionMesh[i].vertices[j] += new Vector3(0, zOffset, 0);
                }
            }
            plat.collisionMeshes = collisionMesh;

            // Bend the render mesh
            Algorithm.MeshData collisionMesh2 = plat.renderMesh;

            for (int i = 0; i < collisionMesh2.vertices.Length; i++)
            {
                // Same formula as for the collision meshes, so vertices at equal local z move by
                // equal amounts in both.
                float zOffset = alg.GetHeightOffset(plat.position.z + collisionMesh2.vertices[i].z * 4, globalOffset) / 4;
                collisionMesh2.vertices[i] += new Vector3(0, zOffset, 0);
                
            }
            return plat;
        }
    }
}
