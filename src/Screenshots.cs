/*
 * Captures one screenshot per level after S is pressed, moving on one level per frame. Update
 * picks the next level record not named "Dummy". changeLevel then rebuilds that level together
 * with its hell environment, and a fixed camera pose is set before the capture is requested.
 * Spheres tagged in the level mark where removable environment pieces are cut away before the
 * shot.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class Screenshots : MonoBehaviour {
	
	public GameObject screenshotCamera;

	private struct Sphere {
        public Vector3 position;
		public float radius;
    }
    /// <summary>
    /// Fixed capacity of 30; removeEnvironmentSphereCount tells how many entries belong to the
    /// current level.
    /// </summary>
    private Sphere[] removeEnvironmentSpheres = new Sphere[30];
    private int removeEnvironmentSphereCount = 0;

	private GameObject level;
    private GameObject environmentContainer;
    private GameObject transientLevelContainer;

	private int levelIndex = -1;
	
	private bool takingScreens = false;
	
    void Start() { 
        // Level records must be loaded before Update reads LevelMetadata.levels.
        LevelMetadata.init();
    }

	void Update () {
		if(!takingScreens && Input.GetKeyDown(KeyCode.S)) {
			// Any earlier Screenshots folder under the working directory is deleted with its
			// contents, so each run starts empty.
			string workingDir = Directory.GetCurrentDirectory();
			string screenshotsDir = workingDir + "/Screenshots";
			if(Directory.Exists(screenshotsDir)) {
				Directory.Delete(screenshotsDir, true);
			}
			Directory.CreateDirectory(screenshotsDir);

			// Starting at -1 makes the first pre-increment select index 0.
			levelIndex = -1;
			takingScreens = true;
		}

		if(takingScreens) {
            LevelMetadata.Record levelMetadata;
            // Skips records named "Dummy"; reaching the last index ends the run, and that last
            // record is still shot unless it is a dummy.
            do {
                levelMetadata = LevelMetadata.levels[++levelIndex];
                if (levelIndex == LevelMetadata.levels.Length - 1) {
                    takingScreens = false;
                    break;
                }
            } while (levelMetadata.name == "Dummy");
            
            if(levelMetadata.name != "Dummy") {
				changeLevel(levelIndex);
				screenshotCamera.transform.position = new Vector3(40, 40, -40);
				screenshotCamera.transform.rotation = Quaternion.Euler(new Vector3(30, 320, 0));
				// Index 7 gives "Level_007_" followed by the level name.
				string levelIndexString = levelIndex.ToString().PadLeft(3, '0');
				string name = "Level_" + levelIndexString + "_" + levelMetadata.name + ".png";
				// The path is relative, so the file lands in the folder created above.
				ScreenCapture.CaptureScreenshot("Screenshots/" + name);
			}
		}
	}

	void changeLevel(int levelIndex) {
		GameObject newLevel = Resources.Load<GameObject>("Levels/Level_" + levelIndex);

		// DestroyImmediate clears the previous level and environment at once, so the tag search
		// below finds only the new level's markers.
		DestroyImmediate(transientLevelContainer);
		DestroyImmediate(level);
        DestroyImmediate(environmentContainer);

		transientLevelContainer = new GameObject();
        transientLevelContainer.name = "TransientLevelContainer";

        LevelMetadata.Record levelMetadata = LevelMetadata.levels[levelIndex];

        level = Instantiate(newLevel, levelMetadata.position, Quaternion.identity);

        removeEnvironmentSphereCount = 0;
        GameObject[] removeEnvironmentSphereGameObjects = GameObject.FindGameObjectsWithTag("RemoveEnvironmentSphere");
        foreach(GameObject removeEnvironmentSphereGameObject in removeEnvironmentSphereGameObjects) {
            removeEnvironmentSpheres[removeEnvironmentSphereCount].position = removeEnvironmentSphereGameObject.transform.position;
            // The world radius scales the collider radius by the length of the lossy scale: radius
            // 0.5 at scale (1, 1, 1) gives about 0.87.
            removeEnvironmentSpheres[removeEnvironmentSphereCount].radius = removeEnvironmentSphereGameObject.GetComponent<SphereCollider>().radius * removeEnvironmentSphereGameObject.transform.lossyScale.magnitude;
            removeEnvironmentSphereCount++;
            // Destroy is deferred to the end of the frame, and the marker's position and radius
            // are already copied.
            Destroy(removeEnvironmentSphereGameObject);
        }

        GameObject hellEnvironment = Instantiate(Resources.Load<GameObject>("Environment/Hell1"));
        GameObject hellEffects = Instantiate(Resources.Load<GameObject>("Environment/EffectsHell1"));

        environmentContainer = new GameObject();
        environmentContainer.name = "EnvironmentContainer";

        hellEnvironment.transform.parent = environmentContainer.transform;
        hellEffects.transform.parent = environmentContainer.transform;
        environmentContainer.transform.rotation = levelMetadata.environmentRotation;

        List<MeshCollider> removableEnvironmentColliders = new List<MeshCollider>();

        foreach(Transform child in hellEnvironment.transform) {
            if (child.gameObject.tag == "RemovableEnvironment") {
                // Temporary convex trigger mesh colliders give the removable pieces a shape that
                // the overlap query below can hit.
                MeshCollider meshCollider = child.gameObject.AddComponent<MeshCollider>() as MeshCollider;
                meshCollider.convex = true;
                meshCollider.isTrigger = true;
                removableEnvironmentColliders.Add(meshCollider);
            }
        }

        for(int i = 0; i < removeEnvironmentSphereCount; i++) {
            Collider[] hitColliders = Physics.OverlapSphere(removeEnvironmentSpheres[i].position, removeEnvironmentSpheres[i].radius);
            foreach(Collider hitCollider in hitColliders) {
                if(hitCollider.gameObject.tag == "RemovableEnvironment") {
                    Destroy(hitCollider.gameObject);
                }
            }
        }

        // The temporary colliders are removed once the overlap test is done; pieces caught by a
        // sphere were already destroyed above.
        foreach(MeshCollider meshCollider in removableEnvironmentColliders) {
            Destroy(meshCollider);
        }
	}
}
