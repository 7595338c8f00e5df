/// <summary>
/// Builds a ribbon mesh every frame along the sampled points of a ProjectilePath and fades each
/// point out as time passes since it was recorded. Start adds the mesh components and stamps
/// trailStartTime. LateUpdate rebuilds the whole mesh from the path, with two vertices per point
/// offset sideways in the XZ plane. kill stores a death time; after that LateUpdate shortens the
/// fade for short-lived trails and destroys the object once the fade has run out. OnDestroy then
/// frees the generated mesh.
/// </summary>
public class ProjectileTrail : UnityEngine.MonoBehaviour
{
    public UnityEngine.Material material;

    public ProjectilePath path;
    /// <summary>
    /// lifeTime is the fade duration in seconds (4.2), size is the ribbon width, and uvScale
    /// multiplies the U coordinate along the trail.
    /// </summary>
    public float lifeTime = 4200f / 1000, size = 0.5f, uvScale = 1;
    public float trailStartTime;
    /// <summary>
    /// A value of -1 means the trail is still alive; kill replaces it with Time.time.
    /// </summary>
    public float death = -1;

    public float[] sizes;

    /// <summary>
    /// Scales the sideways sine wobble added to both edge vertices.
    /// </summary>
    [System.NonSerialized] public float waveRatio = 1;


    void Start()
    {                          
        gameObject.name = "ProjectileTrail";
        
        // These components are added at runtime, so LateUpdate's GetComponent<MeshFilter>()
        // depends on Start having run.
        gameObject.AddComponent<UnityEngine.MeshFilter>();
        gameObject.AddComponent<UnityEngine.MeshRenderer>();
        
        GetComponent<UnityEngine.Renderer>().material = material;

        trailStartTime = UnityEngine.Time.time;
    }

    public void kill()
    {
        death = UnityEngine.Time.time;
    }
    
    void LateUpdate()
    {
        float trailLifeTime = lifeTime;
        // A trail killed 0.3 s after it started fades over 2.1 s instead of 4.2 s, and one killed
        // after 0.1 s fades over 1.05 s; the shorter value also sets the destroy delay below.
        if (death != -1)
        {                  
            // avoid artificts caused by too short trails
            if (death - trailStartTime < 0.25f) trailLifeTime *= 0.25f;
            else if (death - trailStartTime < 0.5f) trailLifeTime *= 0.5f;
        }        

        float timeSinceTrailStart = UnityEngine.Time.time - trailStartTime;

       
        // calculate vertices
        if (path.count > 1)
        {
            // Each point gives a left and a right edge vertex, and each pair of neighbouring
            // points gives one quad, which takes 6 indices.
            UnityEngine.Vector3[] vertices = new UnityEngine.Vector3[path.count * 2];
            UnityEngine.Vector2[] uv = new UnityEngine.Vector2[path.count * 2];
            UnityEngine.Color[] colors = new UnityEngine.Color[path.count * 2];

            int[] triangles = new int[(path.count - 1) * 6];

            float t0 = path.points[0].timeStamp;
            // Dividing by the total span maps the first point to U=0 and the last point to
            // U=uvScale.
            float t = path.points[path.count - 1].timeStamp - t0;
            float one_over_t = 1 / t;

            UnityEngine.Color white5 = new UnityEngine.Color(1f, 1f, 1f, 0);

            for (uint i = 0; i < path.count; i++)
            {
                PathPoint p = path.points[i];
                float p_t = p.timeStamp - t0;
                float p_t_norm = p_t * one_over_t;

                UnityEngine.Vector3 tangent;
                // The first point has no predecessor, so it uses the reversed direction to the
                // next point, which keeps the same orientation as the others.
                if (i == 0)
                    tangent = p.position - path.points[i + 1].position;
                else
                    tangent = path.points[i - 1].position - p.position;

                // Rotates the tangent 90° about Y and drops its height; a tangent of (1,0,0) gives
                // a normal of (0,0,1).
                UnityEngine.Vector3 norm = new UnityEngine.Vector3(-tangent.z, 0, tangent.x);
                norm.Normalize();

                UnityEngine.Vector3 baseWave = norm * UnityEngine.Mathf.Sin(p.timeStamp * 100) * 0.025f;

                vertices[i * 2 + 0] = p.position + norm * size * 0.5f + baseWave * waveRatio;
                vertices[i * 2 + 1] = p.position - norm * size * 0.5f + baseWave * waveRatio;

                UnityEngine.Color white;
                // The first and last points are always transparent, so the ribbon tapers to
                // invisible ends; points older than the fade time are transparent too.
                if (i == 0 || i == path.count - 1 || timeSinceTrailStart > p_t + trailLifeTime)
                {
                    white = white5;
                }
                else
                {
                    if (timeSinceTrailStart > p_t)
                    {
                        // With a fade time of 4.2, p_t of 1 and 2.05 s since the trail started,
                        // alpha is 1 - 1.05/4.2 = 0.75.
                        white = new UnityEngine.Color(1f, 1f, 1f, 1 - (timeSinceTrailStart - p_t) / trailLifeTime);
                    }
                    else
                    {
                        white = UnityEngine.Color.white;
                    }
                }
                colors[i * 2 + 0] = white;
                colors[i * 2 + 1] = white;


                uv[i * 2 + 0] = new UnityEngine.Vector2(p_t_norm * uvScale, 0);
                uv[i * 2 + 1] = new UnityEngine.Vector2(p_t_norm * uvScale, 1);

                // A split point leaves the quad before it as zero indices, which makes degenerate
                // triangles, so the ribbon breaks there.
                if (i > 0 && !p.split)
                {
                    // For i=1 this emits the triangles (0,1,2) and (3,2,1).
                    triangles[(i - 1) * 6 + 0] = (int)i * 2 - 2;
                    triangles[(i - 1) * 6 + 1] = (int)i * 2 - 1;
                    triangles[(i - 1) * 6 + 2] = (int)i * 2;

                    triangles[(i - 1) * 6 + 3] = (int)i * 2 + 1;
                    triangles[(i - 1) * 6 + 4] = (int)i * 2;
                    triangles[(i - 1) * 6 + 5] = (int)i * 2 - 1;
                }
            }

            UnityEngine.Mesh mesh = GetComponent<UnityEngine.MeshFilter>().mesh;
            // Clearing first stops the old triangles from indexing past a vertex array that has
            // become shorter.
            mesh.Clear();
            mesh.vertices = vertices;
            mesh.uv = uv;
            mesh.colors = colors;
            mesh.triangles = triangles;

        }

        // The object is removed once the (possibly shortened) fade time has passed since death.
        if (death != -1 && UnityEngine.Time.time - death > trailLifeTime)
            UnityEngine.Object.Destroy(gameObject);

    }

    void OnDestroy()
    {
        UnityEngine.MeshFilter filter = GetComponent<UnityEngine.MeshFilter>();
        // Reading .mesh in LateUpdate gave this filter its own mesh instance, so it is destroyed
        // here along with the object.
        if (filter != null && filter.sharedMesh != null)
            UnityEngine.Object.Destroy(filter.sharedMesh);
    }

}
