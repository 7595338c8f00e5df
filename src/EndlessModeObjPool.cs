/*
 * Builds endless-mode level objects from generator output. Platforms and walls come from two
 * queues of 100 objects each that are reused, while props and premade pieces are instantiated
 * fresh under one separate parent. Awake loads the platform prefab and wall materials and creates
 * empty queues. Setup must run once before any Create call, since it fills the queues and builds
 * the id-to-prefab dictionaries. Each Create call takes an object from the front of a queue and
 * puts it back at the end, so after 100 uses the oldest visible object is reconfigured.
 * RunDestroyCheck and ClearAll remove the non-pooled objects.
 */
using System.Collections.Generic;
using UnityEngine;
using ProcGen;
using static ProcGen.Algorithm;

public class EndlessModeObjPool : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it points at whichever instance ran Awake last.
    /// </summary>
    public static EndlessModeObjPool instanceRef;

    /// <summary>
    /// Direct children of this object are the only objects RunDestroyCheck examines; ClearAll
    /// replaces it with a new empty object.
    /// </summary>
    GameObject nonPooledGameObjectsParent;

    // prefabs
    Object platformPrefab;

    //materials
    Material wallMaterial;
    Material wallEdgeMaterial;

    //compiled prefabs
    Dictionary<int, Object> objectDictionary;
    /// <summary>
    /// Only premade ids whose resource loaded are present, so CreatePremades logs an error for any
    /// other id.
    /// </summary>
    Dictionary<int, Object> premadeDictionary;

    //pools
    Queue<GameObject> platformPool;
    /// <summary>
    /// Both queues work as rings: an object dequeued for use is enqueued again at once, so the
    /// count stays at what Setup added.
    /// </summary>
    Queue<GameObject> wallPool;

    //awake used for referencing quickly
    public void Awake()
    {
        instanceRef = this;
        platformPrefab = Resources.Load<GameObject>("Props/Platform");
        wallMaterial = (Material)Resources.Load("Levels/Materials/Wall");
        wallEdgeMaterial = (Material)Resources.Load("Levels/Materials/Wall2");

        platformPool = new Queue<GameObject>();
        wallPool = new Queue<GameObject>();
    }

    public void Setup()
    {
        //set up other object parent
        if (nonPooledGameObjectsParent == null)
        {
            nonPooledGameObjectsParent = new GameObject();
            nonPooledGameObjectsParent.transform.parent = transform;
            nonPooledGameObjectsParent.name = "non-pooled objects";
        }

        // platform pool
        for (int i = 0; i < 100; i++)
        {
            // The prefab was loaded as a GameObject in Awake, so the cast succeeds; the clone
            // stays inactive until CreatePlatforms sets its mesh.
            GameObject thisInstance = Instantiate(platformPrefab) as GameObject;
            thisInstance.transform.parent = transform;
            thisInstance.SetActive(false);
            thisInstance.name = "platform " + i;
            platformPool.Enqueue(thisInstance);
        }

        // walls pool; *must* use the component MeshFilter and MeshCollider attached inside the GameObject
        for (int j = 0; j < 100; j++)
        {
            // Each wall has a parent with the main mesh and a single child with the edge mesh;
            // CreateWalls reaches the edge through GetChild(0), so the child order must stay this
            // way.
            GameObject thisInstance = new GameObject();
            thisInstance.transform.parent = transform;
            thisInstance.SetActive(false);
            thisInstance.name = "wall " + j;
            //wall mesh
            thisInstance.AddComponent<MeshFilter>();
            // The mesh is left empty here and assigned per wall in CreateWalls.
            thisInstance.AddComponent<MeshCollider>().convex = true;
            thisInstance.AddComponent<MeshRenderer>().material = wallMaterial;

            //wall mesh edge
            GameObject edgeInstance = new GameObject();
            edgeInstance.transform.parent = thisInstance.transform;
            edgeInstance.transform.localPosition = new Vector3(0f, 0f, 0f);
            edgeInstance.name = "wall "+j+" edge";
            edgeInstance.AddComponent<MeshFilter>();
            edgeInstance.AddComponent<MeshCollider>().convex = true;
            edgeInstance.AddComponent<MeshRenderer>().material = wallEdgeMaterial;
            
            //scale
            thisInstance.transform.localScale = new Vector3(4, 4, 4);

            wallPool.Enqueue(thisInstance);
        }

        PremadeMetadata.init();

        //premade objects
        premadeDictionary = new Dictionary<int, Object>();
        PremadeData[] premades = PremadeMetadata.premades;

        List<int> invalidatedIDs = new List<int>();
        //Load all premades
        for (int i = 0; i < premades.Length; i++)
        {
            // The path is built from the id, for example id 7 gives "Premades/Premade_7".
            Object thisPremade = Resources.Load("Premades/Premade_" + premades[i].id.ToString());

            //If there's an invalid ID, pass it to the InvalidatePremades below to be corrected
            if(thisPremade == null)
            {
                // Skipped ids never enter premadeDictionary; they are passed to InvalidatePremades
                // together after the loop.
                invalidatedIDs.Add(premades[i].id);
                continue;
            }
            // Dictionary.Add throws if two premades share an id.
            premadeDictionary.Add(premades[i].id, thisPremade);
        }

        //Only invalidate when at least one premade failed to load
        if(invalidatedIDs.Count > 0)
        {
            PremadeMetadata.InvalidatePremades(invalidatedIDs.ToArray());
        }

        //instances
        objectDictionary = new Dictionary<int, Object>();
        //always loaded
        objectDictionary.Add(0, Resources.Load("Props/Mine", typeof(GameObject)));
        // Ids 0, 1 and 3 get extra per-type setup in CreateInstances; an instance whose id is
        // missing here is logged and skipped there.
        objectDictionary.Add(1, Resources.Load("Props/Axe", typeof(GameObject)));
        objectDictionary.Add(2, Resources.Load("Props/GhostPlatform", typeof(GameObject)));
        objectDictionary.Add(3, Resources.Load("Props/SpeedCapsule", typeof(GameObject)));

        //loaded dynamically based off use
        objectDictionary.Add(100, Resources.Load("Props/ArchColumn"));
        objectDictionary.Add(101, Resources.Load("Props/Torch"));
        objectDictionary.Add(102, Resources.Load("Props/FlagSmall"));
        objectDictionary.Add(103, Resources.Load("Props/Flag"));
        objectDictionary.Add(104, Resources.Load("Props/WallChain1"));
        objectDictionary.Add(105, Resources.Load("Props/WallChain2"));
        objectDictionary.Add(106, Resources.Load("Props/WallLoop"));
    }

    public void CreatePlatforms(Algorithm.Platform[] platforms)
    {
        for (int i = 0; i < platforms.Length; i++)
        {
            // Throws if Setup has not filled the queue yet.
            GameObject thisPlatform = platformPool.Dequeue();

            thisPlatform.GetComponent<MeshFilter>().sharedMesh = platforms[i].renderMesh.GetMesh();

            //clear meshcolliders
            foreach (MeshCollider meshC in thisPlatform.GetComponents<MeshCollider>())
            {
                // Destroy takes effect at the end of the frame, so for the rest of this frame the
                // old colliders sit alongside the new ones added below.
                Destroy(meshC);
            }

            //add multiple
            for (int j = 0; j < platforms[i].collisionMeshes.Length; j++)
            {
                // One convex collider is added for each collision mesh, so a platform's collision
                // can be made of several pieces.
                MeshCollider thisMC = thisPlatform.AddComponent<MeshCollider>();
                thisMC.sharedMesh = platforms[i].collisionMeshes[j].GetCollMesh();
                thisMC.convex = true;
            }

            thisPlatform.transform.position = platforms[i].position;
            // The platform's rotation is stored as Euler angles in degrees.
            thisPlatform.transform.rotation = Quaternion.Euler(platforms[i].rotation);
            thisPlatform.transform.parent = transform;
            thisPlatform.SetActive(true);
            platformPool.Enqueue(thisPlatform);
        }
    }

    public void CreateInstances(Algorithm.Instance[] instances)
    {
        for (int i = 0; i < instances.Length; i++)
        {
            Object thisObj;
            if (objectDictionary.TryGetValue(instances[i].id, out thisObj))
            {
                // Setting the parent afterwards keeps the world position and rotation given here.
                GameObject thisInstance = Instantiate(thisObj, instances[i].position, instances[i].rotation) as GameObject;
                thisInstance.transform.localScale = instances[i].scale;
                thisInstance.transform.parent = nonPooledGameObjectsParent.transform;
                    //specific random objects
                    //mine
                    if (instances[i].id == 0)
                    {
                        //mines are permaclumped, there can be lots in a small area; this makes makes the blast radius smaller to allow for more spread out mines
                        thisInstance.GetComponentInChildren<Mine>().killRadius = 1.75f;
                        // These mine settings replace the prefab's own values on every spawned
                        // mine.
                        thisInstance.GetComponentInChildren<Mine>().overrideMineRadius = 3f;
                    }

                    //axe
                    if (instances[i].id == 1)
                    {
                        // Each axe gets its own offset, drawn from -1 to 1.
                        thisInstance.GetComponent<AxeAnimation>().offset = UnityEngine.Random.Range(-1f, 1f);
                    }

                    //speedcapsule
                    if (instances[i].id == 3)
                    {
                        //if no raycast is fired below, then the speedcapsule is too high off the platform; hide it
                        if (!Physics.Raycast(thisInstance.transform.position, thisInstance.transform.up * -1, 5f))
                        {
                            // The ray goes 5 units along the capsule's local down axis; if it hits
                            // nothing, the capsule is removed right after spawning.
                            Destroy(thisInstance);
                        } 
                    }
            } else
            {
                // The loop goes on with the next instance after logging.
                Debug.LogError("Cannot find object to instantiate! ID: " + instances[i].id);
            }
        }
    }

    public void CreateWalls(Algorithm.Platform[] walls)
    {
        for(int i = 0; i < walls.Length; i++)
        {
            GameObject thisWall = wallPool.Dequeue();
            thisWall.GetComponent<MeshFilter>().sharedMesh = walls[i].renderMesh.GetWallMesh();
            // Only the first collision mesh is used, so each wall needs at least one. Rotation is
            // not set, so walls keep the rotation they were created with.
            thisWall.GetComponent<MeshCollider>().sharedMesh = walls[i].collisionMeshes[0].GetCollMesh();
            thisWall.transform.position = walls[i].position;

            //Edge
            GameObject thisEdge = thisWall.transform.GetChild(0).gameObject;
            // Child 0 is the edge object created in Setup.
            thisEdge.GetComponent<MeshFilter>().sharedMesh = walls[i].edgeMesh.GetWallMesh();
            thisEdge.GetComponent<MeshCollider>().sharedMesh = walls[i].edgeMesh.GetCollMesh();
            

            thisWall.SetActive(true);
            wallPool.Enqueue(thisWall);
        }
    }

    public void CreatePremades(Premade[] premades)
    {
        for(int i = 0;i < premades.Length;i++)
        {
            Object thisPremade;
            if(premadeDictionary.TryGetValue(premades[i].id, out thisPremade))
            {
                GameObject thisInstance = Instantiate(thisPremade) as GameObject;
                thisInstance.name = "Prefab_" + premades[i].id;
                thisInstance.transform.parent = nonPooledGameObjectsParent.transform;  
                thisInstance.transform.position = premades[i].position;
                // Rotation and scale are fixed for every premade; only the position comes from the
                // input.
                thisInstance.transform.rotation = Quaternion.Euler(0, 180, 0);
                thisInstance.transform.localScale = new Vector3(2f, 2f, 2f);
            } else
            {
                Debug.LogError("Couldn't spawn premade, ID doesn't exist in dictionary!");
            }
        }
    }

    //Destroys every non-pooled object that lies behind the target distance
    public void RunDestroyCheck(int targetDistance)
    {
        // Destroy is deferred, so removing children inside this loop does not disturb the
        // iteration. With a target of 50, a child at z 49.5 is removed and one at z 50 is kept.
        foreach(Transform t in nonPooledGameObjectsParent.transform)
        {
            if(t.transform.position.z < targetDistance)
            {
                Destroy(t.gameObject);
            }
        }
    }

    public void ClearAll()
    {
        //clear and reset platform and wall pools
        foreach(GameObject obj in platformPool.ToArray())
        {
            // Pooled objects are only deactivated and stay in their queues with their old meshes
            // until reused.
            obj.SetActive(false);
        }
        foreach (GameObject obj in wallPool.ToArray())
        {
            obj.SetActive(false);
        }
        // Destroying the parent also destroys every non-pooled child, and a new empty parent takes
        // its place.
        Destroy(nonPooledGameObjectsParent);
        nonPooledGameObjectsParent = new GameObject();
        nonPooledGameObjectsParent.transform.parent = transform;
        nonPooledGameObjectsParent.name = "other objects";
    }
}
