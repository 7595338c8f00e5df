/*
 * Builds a playable level at runtime from a level directory holding a binary mesh file, Level.sag,
 * and a tag file, Level.sap, read through Level. loadLevel turns the mesh tree into inactive
 * GameObjects collected in toActivate. OnPostprocessModel then adds prop prefabs and runs three
 * passes: processObject turns tags into components, processObjectLinkPass resolves references
 * between objects by name, and a last pass renames and numbers every object. The static fields
 * toRemove, generated and waypointCollection carry state between the passes and are reset on each
 * load, so only one load may run at a time. Queued objects are destroyed before the survivors are
 * activated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

public class RuntimeLevelImport : MonoBehaviour
{
	/// <summary>
	/// Runs before Start, so game settings and an audio manager exist before the level is built. A
	/// manager is instantiated from its Resources prefab only when AudioManager.instance is null.
	/// </summary>
	private void Awake()
	{
		GameSettings.init();
		if (AudioManager.instance == null)
		{
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Audio/AudioManager"));
		}
	}

	/// <summary>
	/// When no path was set beforehand, a built-in default directory is loaded, so the scene can
	/// run on its own. The returned ModLevel is discarded; the level stays in the scene under its
	/// root object.
	/// </summary>
	private void Start()
	{
		if (string.IsNullOrEmpty(Game.loadCustomBlenderLevelPath))
		{
			Game.loadCustomBlenderLevelPath = "SAP_Level_61";
		}
		RuntimeLevelImport.loadLevel(Game.loadCustomBlenderLevelPath);
	}

	/// <summary>
	/// Reads only the name and description from a level file's header, without building anything. A
	/// missing file yields placeholder text instead of an error. Unlike loadRuntimeLevelFromStream,
	/// this method does not check the magic or the version.
	/// </summary>
	public static RuntimeLevelImport.ModInfo getBlenderLevelInfo(string path)
	{
		RuntimeLevelImport.ModInfo modInfo = new RuntimeLevelImport.ModInfo();
		if (!File.Exists(path))
		{
			modInfo.name = "Dummy Mod";
			modInfo.description = "Add description in blender!";
			return modInfo;
		}
		// Takes the path of the file itself, whereas loadLevel takes a directory and appends
		// Level.sag.
		BinaryReader binaryReader = new BinaryReader(File.Open(path, FileMode.Open));
		binaryReader.ReadChars(3);
		binaryReader.ReadByte();
		// Skips the 64-char root name. The layout is the one loadRuntimeLevelFromStream reads: 3
		// magic chars, 1 version byte, then text fields of 64, 64 and 128 chars.
		RuntimeLevelImport.readFixedSizeString(binaryReader, 64);
		modInfo.name = RuntimeLevelImport.readFixedSizeString(binaryReader, 64);
		modInfo.description = RuntimeLevelImport.readFixedSizeString(binaryReader, 128);
		binaryReader.Close();
		return modInfo;
	}

	/// <summary>
	/// The directory serves both as the source of Level.sag and Level.sap and as the folder for
	/// textures. Returns null when the mesh header is rejected. A missing file throws from
	/// File.ReadAllBytes.
	/// </summary>
	public static RuntimeLevelImport.ModLevel loadLevel(string levelName)
	{
		// Clears shared state from an earlier load. OnPostprocessModel creates fresh collections
		// before it uses them.
		RuntimeLevelImport.toRemove = null;
		RuntimeLevelImport.generated = null;
		RuntimeLevelImport.waypointCollection = null;
		// The whole file is read into memory, so the reader works on a MemoryStream and the file
		// handle is released at once.
		BinaryReader binaryStream = new BinaryReader(new MemoryStream(File.ReadAllBytes(Path.Combine(levelName, "Level.sag"))));
		List<GameObject> toActivate = new List<GameObject>();
		RuntimeLevelImport.ModLevel result = RuntimeLevelImport.loadRuntimeLevelFromStream(binaryStream, toActivate, levelName, "");
		binaryStream.Close();
		// A null result means the header check failed. Nothing was created, because the root
		// object is only made after that check.
		if (result == null)
		{
			return null;
		}
		// Post-processing runs while every imported object is still inactive, so the components
		// that tags add are configured before Unity activates them.
		RuntimeLevelImport.OnPostprocessModel(result.level, levelName, toActivate);
		foreach (GameObject gameObject in toActivate)
		{
			// Objects destroyed through toRemove compare equal to null under Unity's overloaded
			// equality, so they are skipped here.
			if (gameObject != null)
			{
				gameObject.SetActive(true);
			}
		}
		return result;
	}

	/// <summary>
	/// Resolves both paths to absolute form and forces a trailing separator on the base, so a
	/// sibling with a longer name does not match. For example, with base C:\lvl, C:\lvl2\a.png
	/// fails and C:\lvl\a.png passes. An empty directory means the current one, and case is
	/// ignored.
	/// </summary>
	private static bool isInsideDirectory(string directory, string path)
	{
		string basePath = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
		if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
		{
			basePath += Path.DirectorySeparatorChar;
		}
		return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Consumes exactly count chars and strips trailing NUL padding (new char[1] holds one '\0'). A
	/// 64-char field holding "Tower" plus 59 NULs yields "Tower", and the stream stays aligned for
	/// the next field.
	/// </summary>
	private static string readFixedSizeString(BinaryReader binaryReader, int count)
	{
		return new string(binaryReader.ReadChars(count)).TrimEnd(new char[1]);
	}

	/// <summary>
	/// Reads one object, then its children recursively. Each record holds a 64-char name, then
	/// position (3 floats), rotation (4 floats) and scale (3 floats). Next come the material,
	/// vertex and UV-channel counts, the vertices and the UV sets. Then, for each material, a
	/// 64-char name, a triangle count and the indices. The record ends with a child count followed
	/// by the children.
	/// </summary>
	private static GameObject loadObjectFromStream(BinaryReader binaryStream, GameObject parent, GameObject root, List<GameObject> toActivate, string textureDirectory)
	{
		GameObject gameObject = new GameObject();
		gameObject.name = RuntimeLevelImport.readFixedSizeString(binaryStream, 64);
		Vector3 position = Vector3.zero;
		Quaternion rotation = Quaternion.identity;
		Vector3 scale = Vector3.one;
		// Only objects directly under the root get the extra -90° X turn below; nested objects
		// keep their rotation as read.
		if (parent == root)
		{
			// The second stored value goes to z and the third to y. The two 180° rotations then
			// negate x and z, so file values (1, 2, 3) become (1, 3, 2) and then (-1, 3, -2).
			position.x = binaryStream.ReadSingle();
			position.z = binaryStream.ReadSingle();
			position.y = binaryStream.ReadSingle();
			position = Quaternion.Euler(180f, 0f, 0f) * Quaternion.Euler(0f, 0f, 180f) * position;
			// Quaternion components are read in the same swapped order, with the y component
			// negated.
			rotation.x = binaryStream.ReadSingle();
			rotation.z = binaryStream.ReadSingle();
			rotation.y = -binaryStream.ReadSingle();
			rotation.w = binaryStream.ReadSingle();
			// Multiplying on the right applies the -90° X turn first, in the object's own frame,
			// before its stored rotation.
			rotation *= Quaternion.Euler(-90f, 0f, 0f);
			scale.x = binaryStream.ReadSingle();
			scale.y = binaryStream.ReadSingle();
			scale.z = binaryStream.ReadSingle();
		}
		else
		{
			position.x = binaryStream.ReadSingle();
			position.z = binaryStream.ReadSingle();
			position.y = binaryStream.ReadSingle();
			position = Quaternion.Euler(180f, 0f, 0f) * Quaternion.Euler(0f, 0f, 180f) * position;
			rotation.x = binaryStream.ReadSingle();
			rotation.z = binaryStream.ReadSingle();
			rotation.y = -binaryStream.ReadSingle();
			rotation.w = binaryStream.ReadSingle();
			scale.x = binaryStream.ReadSingle();
			scale.y = binaryStream.ReadSingle();
			scale.z = binaryStream.ReadSingle();
		}
		// Every local value is written after parenting, so the transform matches the file relative
		// to its parent whatever worldPositionStays keeps.
		gameObject.transform.SetParent(parent.transform, true);
		gameObject.transform.localPosition = position;
		gameObject.transform.localScale = scale;
		gameObject.transform.localRotation = rotation;
		// These counts size everything read below and are used as read, so a wrong count shifts
		// every later field in the stream.
		int materialCount = binaryStream.ReadInt32();
		int vertexCount = binaryStream.ReadInt32();
		int uvChannelCount = binaryStream.ReadInt32();
		Material[] materials = new Material[materialCount];
		Mesh mesh = new Mesh();
		mesh.subMeshCount = materialCount;
		Vector3[] vertices = new Vector3[vertexCount];
		// Four UV slots are always allocated, so at most four channels fit. Slots beyond
		// uvChannelCount stay null when assigned to the mesh.
		Vector2[][] uvs = new Vector2[4][];
		for (int i = 0; i < vertexCount; i++)
		{
			// Vertex positions are used as stored, without the axis swap applied to the object's
			// transform.
			vertices[i] = new Vector3(binaryStream.ReadSingle(), binaryStream.ReadSingle(), binaryStream.ReadSingle());
		}
		for (int j = 0; j < uvChannelCount; j++)
		{
			uvs[j] = new Vector2[vertexCount];
			for (int k = 0; k < vertexCount; k++)
			{
				uvs[j][k] = new Vector2(binaryStream.ReadSingle(), binaryStream.ReadSingle());
			}
		}
		mesh.vertices = vertices;
		// Channel 0 becomes uv, channel 1 becomes uv2, and so on. Each array has vertexCount
		// entries, which matches the vertex array as the mesh requires.
		mesh.uv = uvs[0];
		mesh.uv2 = uvs[1];
		mesh.uv3 = uvs[2];
		mesh.uv4 = uvs[3];
		// Material index l is also submesh index l, so each material renders its own triangle
		// list.
		for (int l = 0; l < materialCount; l++)
		{
			string materialName = RuntimeLevelImport.readFixedSizeString(binaryStream, 64);
			// The name selects a material asset from Resources. When none exists, a Diffuse
			// material is created, so the renderer still has one material per submesh.
			Material material = Resources.Load<Material>("Levels/Materials/" + materialName);
			materials[l] = ((material != null) ? material : new Material(Shader.Find("Diffuse")));
			// A name containing "//" marks an external texture: the marker is removed and the rest
			// is used as a file name in the level directory. For example, "//wood.png" loads
			// <dir>/wood.png. The texture is applied only if that path stays inside the directory
			// and the file exists.
			string texturePath = Path.Combine(textureDirectory, materialName.Replace("//", ""));
			if (materialName.Contains("//") && RuntimeLevelImport.isInsideDirectory(textureDirectory, texturePath) && File.Exists(texturePath))
			{
				byte[] data = File.ReadAllBytes(texturePath);
				// The 2×2 size is a placeholder; LoadImage replaces the size and pixels with those
				// of the decoded file.
				Texture2D texture2D = new Texture2D(2, 2);
				ImageConversion.LoadImage(texture2D, data);
				materials[l].SetTexture("_MainTex", texture2D);
			}
			int triangleCount = binaryStream.ReadInt32();
			// Each triangle is three vertex indices, so a count of 2 reads 6 int32 values.
			int[] triangles = new int[triangleCount * 3];
			for (int m = 0; m < triangleCount * 3; m++)
			{
				triangles[m] = binaryStream.ReadInt32();
			}
			mesh.SetTriangles(triangles, l);
		}
		// Normals are computed from the final triangles, since the file stores none.
		mesh.RecalculateNormals();
		// Passing false keeps the mesh readable from script after upload. Later steps build
		// MeshColliders from it and share it with other objects.
		mesh.UploadMeshData(false);
		gameObject.AddComponent<MeshFilter>().mesh = mesh;
		gameObject.AddComponent<MeshRenderer>().materials = materials;
		// Children follow the whole parent mesh, so the stream is in pre-order: a parent's data
		// always comes before that of its descendants.
		int childCount = binaryStream.ReadInt32();
		for (int n = 0; n < childCount; n++)
		{
			RuntimeLevelImport.loadObjectFromStream(binaryStream, gameObject, root, toActivate, textureDirectory);
		}
		// The object is listed and deactivated only after its children were loaded. The whole
		// subtree therefore stays inactive until loadLevel activates it, even though children
		// appear in the list before their parent.
		toActivate.Add(gameObject);
		gameObject.SetActive(false);
		return gameObject;
	}

	/// <summary>
	/// The header must be the chars SAG followed by version byte 1. Otherwise the method logs
	/// debugPath and returns null before any GameObject exists. After the level fields come
	/// objectCount top-level objects, all placed under one new root.
	/// </summary>
	private static RuntimeLevelImport.ModLevel loadRuntimeLevelFromStream(BinaryReader binaryStream, List<GameObject> toActivate, string textureDirectory, string debugPath = "")
	{
		RuntimeLevelImport.ModLevel modLevel = new RuntimeLevelImport.ModLevel();
		char[] chars = binaryStream.ReadChars(3);
		byte b = binaryStream.ReadByte();
		if (new string(chars) != "SAG" || b != 1)
		{
			Debug.LogError(".sag file is not correct! for file: " + debugPath);
			return null;
		}
		// The root is never added to toActivate and never deactivated; only its descendants are.
		GameObject root = new GameObject();
		root.name = RuntimeLevelImport.readFixedSizeString(binaryStream, 64);
		modLevel.level = root;
		modLevel.name = RuntimeLevelImport.readFixedSizeString(binaryStream, 64);
		modLevel.description = RuntimeLevelImport.readFixedSizeString(binaryStream, 128);
		// The five int32 fields are stored in this order (environment, uberTime, skullTime,
		// modifier, mutator), which differs from the field order in ModLevel.
		modLevel.environment = binaryStream.ReadInt32();
		modLevel.uberTime = binaryStream.ReadInt32();
		modLevel.skullTime = binaryStream.ReadInt32();
		modLevel.modifier = binaryStream.ReadInt32();
		modLevel.mutator = binaryStream.ReadInt32();
		int objectCount = binaryStream.ReadInt32();
		for (int i = 0; i < objectCount; i++)
		{
			RuntimeLevelImport.loadObjectFromStream(binaryStream, root, root, toActivate, textureDirectory);
		}
		return modLevel;
	}

	private void Update()
	{
	}

	/// <summary>
	/// Ignores both arguments and returns a new material using the Diffuse shader.
	/// </summary>
	private Material OnAssignMaterialModel(Material material, Renderer renderer)
	{
		return new Material(Shader.Find("Diffuse"));
	}

	/// <summary>
	/// Linear, case-sensitive search that returns the first tag with this name, or null. Every tag
	/// test in the passes goes through it.
	/// </summary>
	private static Tag tagByName(Instance instance, string tagName)
	{
		foreach (Tag tag in instance.tags)
		{
			if (tag.name == tagName)
			{
				return tag;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first instance whose originalName matches, or null. This lookup works only while
	/// objects still carry their original names, which is why the renaming pass runs last.
	/// </summary>
	private static Instance instanceByOriginalName(Level level, string originalName)
	{
		foreach (Instance instance in level.instances)
		{
			if (instance.originalName == originalName)
			{
				return instance;
			}
		}
		return null;
	}

	private static void OnPostprocessModel(GameObject root, string levelName, List<GameObject> toActivate)
	{
		// Reads the tag metadata from Level.sap in the same directory, at scale 1.
		Level level = Level.loadLevelFromFile(Path.Combine(levelName, "Level.sap"), 1f);
		RuntimeLevelImport.toRemove = new List<GameObject>();
		RuntimeLevelImport.waypointCollection = new Dictionary<string, List<MovingPlatform.Waypoint>>();
		List<GameObject> importedObjects = new List<GameObject>();
		// walkObjects includes the root itself, so the root is processed and numbered like any
		// other object.
		RuntimeLevelImport.walkObjects(root, root, importedObjects);
		// generated starts as a copy of importedObjects, and both lists get each prop appended.
		// Index i therefore names the same object in both, until processObject swaps an entry in
		// generated.
		RuntimeLevelImport.generated = new List<GameObject>(importedObjects);
		foreach (LevelObject levelObject in level.objects)
		{
			// Props come from Resources/Props by instance name. A missing prefab is logged and
			// skipped, so the rest of the level still loads.
			GameObject prefab = Resources.Load<GameObject>("Props/" + levelObject.instance);
			if (prefab == null)
			{
				Debug.LogError("Prefab not found:" + levelObject.instance);
				continue;
			}
			// Deactivating the prefab makes the new copy start inactive, so its components wait
			// for the final activation along with the imported objects.
			prefab.SetActive(false);
			GameObject prop = UnityEngine.Object.Instantiate<GameObject>(prefab);
			toActivate.Add(prop);
			prop.transform.parent = root.transform;
			prop.transform.localPosition = levelObject.position;
			// Keeps the prefab's own rotation and applies the level's rotation on top of it.
			prop.transform.localRotation = levelObject.rotation * prop.transform.localRotation;
			// Only these named props take the level's scale; every other prop keeps the prefab's
			// scale.
			if (levelObject.instance == "ArchMiddle" || levelObject.instance == "ArchColumn" || levelObject.instance == "RoofArch" || levelObject.instance == "WallColumn" || levelObject.instance == "SupportArch" || levelObject.instance == "WallPillar1" || levelObject.instance == "WallPillar2" || levelObject.instance == "WallPillar3" || levelObject.instance == "Sign")
			{
				prop.transform.localScale = Vector3.Scale(prop.transform.localScale, levelObject.scale);
			}
			// Named after its original name, so instanceByOriginalName finds its tags in the
			// passes below.
			prop.name = levelObject.originalName;
			RuntimeLevelImport.generated.Add(prop);
			importedObjects.Add(prop);
		}
		foreach (GameObject importedObject in importedObjects)
		{
			Instance instance = RuntimeLevelImport.instanceByOriginalName(level, importedObject.name);
			if (instance != null)
			{
				RuntimeLevelImport.processObject(instance, importedObject, root, level);
			}
		}
		// The link pass must follow the first pass because it reads components and names that pass
		// created. index moves through both lists together, so an object that audioSource replaced
		// is linked through its replacement.
		int index = 0;
		foreach (GameObject importedObject in importedObjects)
		{
			Instance instance = RuntimeLevelImport.instanceByOriginalName(level, importedObject.name);
			if (instance != null)
			{
				RuntimeLevelImport.processObjectLinkPass(instance, importedObject, RuntimeLevelImport.generated[index], root, level);
			}
			index++;
		}
		// Objects with metadata take their identifier as their name. Every listed object gets a
		// sequential LevelObjectId, including the root and objects about to be destroyed. Ids
		// therefore follow the stream order, then the prop order.
		int objectId = 0;
		foreach (GameObject importedObject in importedObjects)
		{
			Instance instance = RuntimeLevelImport.instanceByOriginalName(level, importedObject.name);
			if (instance != null)
			{
				importedObject.name = instance.identifier;
			}
			importedObject.AddComponent<LevelObjectId>().id = objectId;
			objectId++;
		}
		// Queued objects are destroyed immediately and before activation, so their components
		// never run.
		foreach (GameObject objectToRemove in RuntimeLevelImport.toRemove)
		{
			UnityEngine.Object.DestroyImmediate(objectToRemove);
		}
		// Doubles the size of the whole level, which was built in file units.
		root.transform.localScale = new Vector3(2f, 2f, 2f);
	}

	/// <summary>
	/// Tags are handled in a fixed order, and later tags may depend on earlier ones. takePowerup
	/// expects the BoxCollider from collisionBox, and ghost, checked last, removes colliders added
	/// above. After audioSource matches, instanced is the new sound object, so every later tag
	/// applies to it.
	/// </summary>
	private static void processObject(Instance instance, GameObject instanced, GameObject root, Level level)
	{
		// An object counts as static unless it or an ancestor has one of nonStaticTags, or it has
		// shd or shw. Only static objects receive a DecalTarget.
		bool isStatic = true;
		foreach (string tagName in RuntimeLevelImport.nonStaticTags)
		{
			if (RuntimeLevelImport.tagByName(instance, tagName) != null)
			{
				isStatic = false;
			}
			// Climbs the parent chain, matching each ancestor to its metadata by transform name,
			// so a tag on a parent marks every descendant as non-static.
			for (Transform transform = instanced.transform.parent; transform; transform = transform.parent)
			{
				Instance ancestorInstance = RuntimeLevelImport.instanceByOriginalName(level, transform.name);
				if (ancestorInstance != null && RuntimeLevelImport.tagByName(ancestorInstance, tagName) != null)
				{
					isStatic = false;
				}
			}
		}
		if (RuntimeLevelImport.tagByName(instance, "shd") != null)
		{
			instanced.AddComponent<ShadowWorld>().worldType = 0;
			isStatic = false;
		}
		if (RuntimeLevelImport.tagByName(instance, "shw") != null)
		{
			instanced.AddComponent<ShadowWorld>().worldType = 1;
			isStatic = false;
		}
		if (isStatic)
		{
			instanced.AddComponent<DecalTarget>();
		}
		Tag tag;
		if ((tag = RuntimeLevelImport.tagByName(instance, "exit")) != null)
		{
			// Expects a child named portal with a CollisionRule; property 0 is required and parsed
			// as an integer.
			instanced.transform.Find("portal").GetComponent<CollisionRule>().exitLocation = int.Parse(tag.properties[0]);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "chain")) != null)
		{
			ChainAnimation chainAnimation = instanced.AddComponent<ChainAnimation>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				// Property 0 is a fraction of a full turn, converted to radians: 0.25 gives 0.25 ×
				// π × 2 ≈ 1.571.
				chainAnimation.randomOffset = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture) * 3.1415927f * 2f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				// Speed is the value × 0.5 + 0.5, so 0 gives 0.5 and 1 gives 1.0.
				chainAnimation.speed = float.Parse(tag.properties[1], System.Globalization.CultureInfo.InvariantCulture) * 0.5f + 0.5f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				chainAnimation.angleChange = float.Parse(tag.properties[2], System.Globalization.CultureInfo.InvariantCulture);
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "spin")) != null)
		{
			SpinAnimation spinAnimation = instanced.AddComponent<SpinAnimation>();
			// Property 0 is in tenths, so 25 gives 2.5; without it the speed is 10. A second
			// property of reverse negates whichever speed was chosen.
			spinAnimation.speed = (RuntimeLevelImport.hasProperty(tag, 0) ? (int.Parse(tag.properties[0]) * 0.1f) : 10f);
			if (RuntimeLevelImport.hasProperty(tag, 1) && tag.properties[1] == "reverse")
			{
				spinAnimation.speed = -spinAnimation.speed;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "levelInfo")) != null)
		{
			// Makes an invisible convex trigger on the LevelInfo layer. Only the renderer is
			// removed; the MeshFilter stays and gives the collider its shape.
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshRenderer>());
			MeshCollider meshCollider = instanced.AddComponent<MeshCollider>();
			meshCollider.convex = true;
			meshCollider.isTrigger = true;
			instanced.AddComponent<LevelInfo>().levelIndex = int.Parse(tag.properties[0]);
			instanced.layer = LayerMask.NameToLayer("LevelInfo");
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "spawnIndex")) != null)
		{
			instanced.AddComponent<SpawnIndex>().levelIndex = int.Parse(tag.properties[0]);
		}
		if (instance.identifier.ToLower() == "spawnpoint")
		{
			instanced.tag = "SpawnPoint";
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "levelInfoSpecial")) != null)
		{
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshRenderer>());
			MeshCollider meshCollider = instanced.AddComponent<MeshCollider>();
			meshCollider.convex = true;
			meshCollider.isTrigger = true;
			// Same setup as levelInfo, but the index is stored negated: 3 becomes -3.
			instanced.AddComponent<LevelInfo>().levelIndex = -int.Parse(tag.properties[0]);
			instanced.layer = LayerMask.NameToLayer("LevelInfo");
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "killArea")) != null)
		{
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshRenderer>());
			instanced.AddComponent<MeshCollider>();
			instanced.AddComponent<CollisionRule>().canKill = true;
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "kill")) != null)
		{
			instanced.AddComponent<CollisionRule>().canKill = true;
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "steep")) != null)
		{
			instanced.AddComponent<SteepMarker>();
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "steep")) != null)
		{
			instanced.AddComponent<SteepMarker>();
		}
		// For a BounceSpeaker instance, the existing CollisionRule is reused; any other object
		// gets a new one. Both factors are given in thousandths, so 1500 gives 1.5; a missing
		// value gives 1.
		if ((tag = RuntimeLevelImport.tagByName(instance, "bounce")) != null)
		{
			Tag instanceTag = RuntimeLevelImport.tagByName(instance, "instance");
			CollisionRule collisionRule;
			if (instanceTag != null && instanceTag.properties[0] == "BounceSpeaker")
			{
				collisionRule = instanced.GetComponent<CollisionRule>();
			}
			else
			{
				collisionRule = instanced.AddComponent<CollisionRule>();
			}
			collisionRule.isBounce = true;
			collisionRule.bounceFactor = (RuntimeLevelImport.hasProperty(tag, 0) ? (int.Parse(tag.properties[0]) * 0.001f) : 1f);
			collisionRule.bounceFactorProjectile = (RuntimeLevelImport.hasProperty(tag, 1) ? (int.Parse(tag.properties[1]) * 0.001f) : 1f);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "rotator")) != null)
		{
			Rotator rotator = instanced.AddComponent<Rotator>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				rotator.axis = tag.properties[0];
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				rotator.speed = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				rotator.startActiveValue = (tag.properties[2] == "active");
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				rotator.triggersRequired = int.Parse(tag.properties[3]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				rotator.direction = int.Parse(tag.properties[4]);
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "realTime")) != null)
		{
			RealTimeRotation realTimeRotation = instanced.AddComponent<RealTimeRotation>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				realTimeRotation.unit = tag.properties[0];
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "hardSmoke")) != null)
		{
			instanced.AddComponent<MaterialRenderQueue>().renderQueue = 2998;
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "removable")) != null)
		{
			instanced.tag = "RemovableEnvironment";
		}
		// Only the destination's name is stored here. processObjectLinkPass resolves it once every
		// object exists.
		if ((tag = RuntimeLevelImport.tagByName(instance, "portal")) != null)
		{
			instanced.AddComponent<BoxCollider>().isTrigger = true;
			instanced.AddComponent<AnimatePortalEnergy>();
			instanced.AddComponent<PortalRenderer>().destinationPortalName = tag.properties[0];
			instanced.layer = LayerMask.NameToLayer("Portal");
		}
		// Waypoints record a placement under a path name and are queued for removal. Times are in
		// milliseconds: duration defaults to 1000 (1 s) and wait to 0.
		if ((tag = RuntimeLevelImport.tagByName(instance, "waypoint")) != null)
		{
			float duration = (RuntimeLevelImport.hasProperty(tag, 0) ? int.Parse(tag.properties[0]) : 1000) * 0.001f;
			float wait = (RuntimeLevelImport.hasProperty(tag, 1) ? int.Parse(tag.properties[1]) : 0) * 0.001f;
			// Trailing digits give the order within the path; the rest of the identifier is the
			// path name. Lift12 gives path Lift and index 12, while a name without trailing digits
			// keeps its full text with index 0.
			Match match = Regex.Match(instance.identifier, "\\d+$");
			int index = 0;
			string pathName = instance.identifier;
			if (match.Success)
			{
				string digits = match.Value;
				index = int.Parse(digits);
				pathName = instance.identifier.Substring(0, instance.identifier.Length - digits.Length);
			}
			MovingPlatform.Waypoint waypoint = default(MovingPlatform.Waypoint);
			waypoint.duration = duration;
			// The position is relative to the parent, but the rotation is in world space.
			waypoint.position = instanced.transform.localPosition;
			waypoint.rotation = instanced.transform.rotation;
			waypoint.wait = wait;
			waypoint.index = index;
			if (!RuntimeLevelImport.waypointCollection.ContainsKey(pathName))
			{
				RuntimeLevelImport.waypointCollection[pathName] = new List<MovingPlatform.Waypoint>();
			}
			RuntimeLevelImport.waypointCollection[pathName].Add(waypoint);
			RuntimeLevelImport.toRemove.Add(instanced);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "audioSource")) != null)
		{
			// The sound lives on a new object under the same parent at the same local position;
			// the tagged object itself is queued for removal below.
			GameObject soundObject = new GameObject();
			soundObject.transform.parent = instanced.transform.parent;
			soundObject.transform.localPosition = instanced.transform.localPosition;
			// Without dontOrient, the sound takes the object's rotation followed by a 90° X turn
			// (the new transform's rotation in the middle is still identity). With dontOrient it
			// gets a fixed orientation.
			if (RuntimeLevelImport.tagByName(instance, "dontOrient") == null)
			{
				soundObject.transform.localRotation = instanced.transform.localRotation * soundObject.transform.localRotation * Quaternion.Euler(90f, 0f, 0f);
			}
			else
			{
				soundObject.transform.localRotation = Quaternion.Euler(90f, 90f, 0f);
			}
			Sound3D sound3D = soundObject.AddComponent<Sound3D>();
			// The clip name in property 0 is required. The others follow sfx3D in the link pass:
			// loop, max distance, start active, triggers required, delay in milliseconds.
			sound3D.clipName = tag.properties[0];
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D.loop = bool.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D.maxDistance = float.Parse(tag.properties[2], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				sound3D.startActive = bool.Parse(tag.properties[3]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				sound3D.triggersRequired = int.Parse(tag.properties[4]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 5))
			{
				sound3D.delay = int.Parse(tag.properties[5]) * 0.001f;
			}
			Debug.Log(root.name + ", audioSource - " + sound3D.clipName);
			// The replacement takes the original's slot in generated and is named by its
			// identifier at once, so the link pass and later name lookups reach it.
			int generatedIndex = RuntimeLevelImport.generated.IndexOf(instanced);
			RuntimeLevelImport.toRemove.Add(instanced);
			instanced = soundObject;
			instanced.name = instance.identifier;
			RuntimeLevelImport.generated[generatedIndex] = instanced;
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "activate")) != null)
		{
			// The tag's whole property array becomes the list of targets, for each of these
			// components the object has.
			if (instanced.GetComponentInChildren<TriggerObject>())
			{
				instanced.GetComponentInChildren<TriggerObject>().activateTargets = tag.properties;
			}
			if (instanced.GetComponent<RingTrigger>())
			{
				instanced.GetComponent<RingTrigger>().activateTargets = tag.properties;
			}
			if (instanced.GetComponent<GhostPlatform>())
			{
				instanced.GetComponent<GhostPlatform>().activateTargets = tag.properties;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "hubDoor")) != null)
		{
			instanced.AddComponent<HubDoor>().levelIndex = int.Parse(tag.properties[0]);
			instanced.AddComponent<MeshCollider>();
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "inactive")) != null)
		{
			if (instanced.GetComponent<RingTrigger>())
			{
				instanced.GetComponent<RingTrigger>().triggeredState = TriggerState.INACTIVE;
			}
			if (instanced.GetComponentInChildren<TriggerObject>())
			{
				instanced.GetComponentInChildren<TriggerObject>().triggeredState = TriggerState.INACTIVE;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "movesAway")) != null && instanced.GetComponent<RingTrigger>())
		{
			instanced.GetComponent<RingTrigger>().movesAway = true;
		}
		if (RuntimeLevelImport.tagByName(instance, "mesh") != null)
		{
			RuntimeLevelImport.toRemove.Add(instanced);
		}
		if (RuntimeLevelImport.tagByName(instance, "collision") != null)
		{
			instanced.AddComponent<MeshCollider>();
		}
		if (RuntimeLevelImport.tagByName(instance, "collisionConvex") != null || RuntimeLevelImport.tagByName(instance, "CC") != null)
		{
			instanced.AddComponent<MeshCollider>().convex = true;
		}
		if (RuntimeLevelImport.tagByName(instance, "collisionBox") != null)
		{
			instanced.AddComponent<BoxCollider>();
		}
		// Requires a BoxCollider already on the object, for example one from collisionBox above,
		// and turns it into a trigger.
		if ((tag = RuntimeLevelImport.tagByName(instance, "takePowerup")) != null)
		{
			instanced.GetComponent<BoxCollider>().isTrigger = true;
			instanced.AddComponent<CollisionRule>().removesPowerup = true;
		}
		if (RuntimeLevelImport.tagByName(instance, "bribenia") != null)
		{
			instanced.AddComponent<Bribenia>();
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "bribeniaGate")) != null)
		{
			instanced.AddComponent<BribeniaGate>().targetLevel = int.Parse(tag.properties[0]);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "bribeniaSign")) != null)
		{
			instanced.AddComponent<BribeniaSign>().targetIndex = int.Parse(tag.properties[0]);
		}
		// Any of the three spellings gives a convex trigger mesh collider plus a kinematic
		// Rigidbody.
		if (RuntimeLevelImport.tagByName(instance, "stoppablePlatform") != null || RuntimeLevelImport.tagByName(instance, "stoppablePfm") != null || RuntimeLevelImport.tagByName(instance, "stopPfm") != null)
		{
			MeshCollider meshCollider = instanced.AddComponent<MeshCollider>();
			meshCollider.convex = true;
			meshCollider.isTrigger = true;
			instanced.AddComponent<Rigidbody>().isKinematic = true;
		}
		if (RuntimeLevelImport.tagByName(instance, "cracked") != null)
		{
			instanced.AddComponent<MeshCollider>();
			instanced.AddComponent<CrackedPlatform>();
			instanced.AddComponent<CollisionRule>().isCracked = true;
		}
		if (RuntimeLevelImport.tagByName(instance, "metal") != null || RuntimeLevelImport.tagByName(instance, "met") != null)
		{
			instanced.AddComponent<MetalSign>();
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sensor")) != null)
		{
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshRenderer>());
			MeshCollider meshCollider = instanced.AddComponent<MeshCollider>();
			meshCollider.convex = true;
			meshCollider.isTrigger = true;
			Sensor sensor = instanced.AddComponent<Sensor>();
			// Property 0 is required and selects the target, with long and short spellings
			// accepted; an unknown value leaves the target at its default. The later properties
			// are optional.
			if (tag.properties[0] == "player")
			{
				sensor.target = Sensor.TARGET_PLAYER;
			}
			else if (tag.properties[0] == "fireProjectile" || tag.properties[0] == "fire")
			{
				sensor.target = Sensor.TARGET_FIRE_PROJECTILE;
			}
			else if (tag.properties[0] == "teleportProjectile" || tag.properties[0] == "teleport")
			{
				sensor.target = Sensor.TARGET_TELEPORT_PROJECTILE;
			}
			else if (tag.properties[0] == "spawnProjectile" || tag.properties[0] == "spawn")
			{
				sensor.target = Sensor.TARGET_SPAWN_PROJECTILE;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sensor.handAnimation = bool.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sensor.sfx2D = tag.properties[2];
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				sensor.sfx3D = tag.properties[3];
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				sensor.martyOneLiner = tag.properties[4];
			}
			if (RuntimeLevelImport.hasProperty(tag, 5))
			{
				sensor.satanOneLiner = tag.properties[5];
			}
			if (RuntimeLevelImport.hasProperty(tag, 6))
			{
				sensor.achievement = tag.properties[6];
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "message")) != null)
		{
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshRenderer>());
			MeshCollider meshCollider = instanced.AddComponent<MeshCollider>();
			meshCollider.convex = true;
			meshCollider.isTrigger = true;
			instanced.AddComponent<SensorMessage>().messageId = int.Parse(tag.properties[0]);
		}
		// Reparents under the first generated object whose current name matches. At this point
		// names are still original names, except sound objects already renamed. The parent setter
		// keeps world placement.
		Tag parentTag = RuntimeLevelImport.tagByName(instance, "parent");
		if (parentTag != null && RuntimeLevelImport.hasProperty(parentTag, 0))
		{
			foreach (GameObject parentObject in RuntimeLevelImport.generated)
			{
				if (parentTag.properties[0] == parentObject.name)
				{
					instanced.transform.parent = parentObject.transform;
					break;
				}
			}
		}
		// Removes both renderer and filter, so nothing is drawn; a MeshCollider added earlier
		// keeps its mesh.
		if ((tag = RuntimeLevelImport.tagByName(instance, "invisible")) != null)
		{
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshRenderer>());
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshFilter>());
		}
		// Checked last, so colliders added by any earlier tag in this method are removed too.
		if ((tag = RuntimeLevelImport.tagByName(instance, "ghost")) != null)
		{
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshCollider>());
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<BoxCollider>());
		}
	}

	/// <summary>
	/// gameObject is the imported object and generatedObject is its slot in generated; the two
	/// differ only after an audioSource replacement. Name comparisons here run before the final
	/// rename, so tag properties must use original names.
	/// </summary>
	private static void processObjectLinkPass(Instance instance, GameObject gameObject, GameObject generatedObject, GameObject root, Level level)
	{
		RuntimeLevelImport.ImportSettings importSettings = new RuntimeLevelImport.ImportSettings();
		// fileScale is fixed at 1, and only the decal uses it, so its factor reduces to 2.
		importSettings.fileScale = 1f;
		Tag tag;
		EntityGeometry entityGeometry = null;
		// Geometry is matched by original name. When one is found, its top edges go to an
		// EdgeProximity component.
		foreach (EntityGeometry geometry in level.geometry)
		{
			if (instance.originalName == geometry.originalName)
			{
				entityGeometry = geometry;
				break;
			}
		}
		if (entityGeometry != null)
		{
			generatedObject.AddComponent<EdgeProximity>().edges = entityGeometry.topEdges;
		}
		// Shares this object's mesh and materials with the first generated object of that name,
		// then queues this object for removal, even when no target matched.
		tag = RuntimeLevelImport.tagByName(instance, "giveDisplayTo");
		if (tag != null)
		{
			foreach (GameObject target in RuntimeLevelImport.generated)
			{
				if (tag.properties[0] == target.name)
				{
					target.AddComponent<MeshFilter>().sharedMesh = gameObject.GetComponent<MeshFilter>().sharedMesh;
					target.AddComponent<MeshRenderer>().sharedMaterials = gameObject.GetComponent<MeshRenderer>().sharedMaterials;
					break;
				}
			}
			RuntimeLevelImport.toRemove.Add(gameObject);
		}
		// The source must already have a MeshCollider, for example from the collision tag. The
		// target gets one that shares its mesh and convex setting.
		if ((tag = RuntimeLevelImport.tagByName(instance, "giveCollisionTo")) != null)
		{
			foreach (GameObject target in RuntimeLevelImport.generated)
			{
				if (tag.properties[0] == target.name)
				{
					MeshCollider sourceCollider = gameObject.GetComponent<MeshCollider>();
					MeshCollider meshCollider = target.AddComponent<MeshCollider>();
					meshCollider.sharedMesh = sourceCollider.sharedMesh;
					meshCollider.convex = sourceCollider.convex;
					break;
				}
			}
			RuntimeLevelImport.toRemove.Add(gameObject);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "decal")) != null)
		{
			string path = tag.properties[0];
			Material material = null;
			material = Resources.Load<Material>("Decals/" + path);
			if (!material)
			{
				material = new Material(Shader.Find("Diffuse"));
			}
			// parent is assigned last, and the parent setter keeps world placement, so the decal
			// keeps the source's world position and rotation. The scale set before parenting acts
			// as a world scale: the source's local scale × 1 × 2.
			GameObject decal = new GameObject
			{
				transform = 
				{
					position = gameObject.transform.position,
					rotation = gameObject.transform.rotation,
					localScale = gameObject.transform.localScale * importSettings.fileScale * 2f,
					parent = gameObject.transform.parent
				}
			};
			decal.AddComponent<MeshFilter>();
			decal.AddComponent<MeshRenderer>().material = material;
			decal.AddComponent<GeometryDecal>();
			decal.name = instance.identifier;
			RuntimeLevelImport.toRemove.Add(gameObject);
		}
		// Tries the path name, then the same name with a fixed prefix. When neither is found, the
		// method logs and returns, which skips every tag handled below for this object.
		if ((tag = RuntimeLevelImport.tagByName(instance, "path")) != null)
		{
			string pathName = tag.properties[0];
			if (!RuntimeLevelImport.waypointCollection.ContainsKey(pathName))
			{
				pathName = "zXgenX" + pathName;
				if (!RuntimeLevelImport.waypointCollection.ContainsKey(pathName))
				{
					Debug.LogError("There are no waypoints by the name: " + pathName);
					return;
				}
			}
			// Waypoints were added in object order, so they pass through
			// MovingPlatform.sortInPlace before use.
			MovingPlatform.Waypoint[] waypoints = RuntimeLevelImport.waypointCollection[pathName].ToArray();
			MovingPlatform movingPlatform = generatedObject.AddComponent<MovingPlatform>();
			movingPlatform.waypoints = MovingPlatform.sortInPlace(waypoints);
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				// The value loop sets loop, and loopBounce sets loopBounce; any other value leaves
				// both false.
				movingPlatform.loop = (tag.properties[1] == "loop");
				movingPlatform.loopBounce = (tag.properties[1] == "loopBounce");
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				movingPlatform.delay = int.Parse(tag.properties[2]) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				// The value active maps to 2 and anything else to 0. The Saw copy below treats any
				// nonzero value as active.
				movingPlatform.startActiveValue = ((tag.properties[3] == "active") ? 2 : 0);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				movingPlatform.triggersRequired = int.Parse(tag.properties[4]);
			}
			Tag instanceTag = RuntimeLevelImport.tagByName(instance, "instance");
			if (instanceTag != null && instanceTag.properties[0] == "Saw")
			{
				// Expects the Saw component on the first child, which copies the platform's delay,
				// start state and trigger count.
				Saw saw = generatedObject.transform.GetChild(0).gameObject.GetComponent<Saw>();
				saw.delay = movingPlatform.delay;
				saw.startActiveValue = (movingPlatform.startActiveValue != 0);
				saw.triggersRequired = movingPlatform.triggersRequired;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "axe")) != null)
		{
			// axe, spikes, dart, ghostP, mine and rTrigg only adjust components that must already
			// be on the object; each of their properties is optional.
			AxeAnimation axeAnimation = generatedObject.GetComponent<AxeAnimation>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				axeAnimation.speed = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				axeAnimation.angleRange = float.Parse(tag.properties[1], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				axeAnimation.offset = float.Parse(tag.properties[2], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				axeAnimation.startActiveValue = bool.Parse(tag.properties[3]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				axeAnimation.triggersRequired = int.Parse(tag.properties[4]);
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "saw")) != null)
		{
			Saw saw = generatedObject.transform.GetChild(0).gameObject.GetComponent<Saw>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				saw.rotationSpeed = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1) && bool.Parse(tag.properties[1]))
			{
				saw.initialDirection *= -1f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "spikes")) != null)
		{
			SpikesAnimated spikesAnimated = generatedObject.GetComponent<SpikesAnimated>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				// Milliseconds parsed as floats, so 1500 gives 1.5 s.
				spikesAnimated.startDelay = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				spikesAnimated.upTime = float.Parse(tag.properties[1], System.Globalization.CultureInfo.InvariantCulture) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				spikesAnimated.downTime = float.Parse(tag.properties[2], System.Globalization.CultureInfo.InvariantCulture) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				spikesAnimated.activeOnStartup = bool.Parse(tag.properties[3]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				spikesAnimated.muteSound = bool.Parse(tag.properties[4]);
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "dart")) != null)
		{
			DartGun dartGun = generatedObject.GetComponent<DartGun>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				dartGun.delay = int.Parse(tag.properties[0]) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				// Any value other than inactive counts as active.
				dartGun.startActiveValue = (tag.properties[1] != "inactive");
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				dartGun.triggersRequired = int.Parse(tag.properties[2]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				dartGun.timeBetweenShoots = int.Parse(tag.properties[3]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "portal")) != null)
		{
			// Reads the destination name stored in the first pass and links the first generated
			// object with that name.
			string destinationPortalName = generatedObject.GetComponent<PortalRenderer>().destinationPortalName;
			foreach (GameObject destinationPortal in RuntimeLevelImport.generated)
			{
				if (destinationPortalName == destinationPortal.name)
				{
					generatedObject.GetComponent<PortalRenderer>().destinationPortal = destinationPortal;
					break;
				}
			}
		}
		// Distance shared by the bridge, loud platform, start and cage sounds.
		float clipMaxDistance = 200f;
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfx2D")) != null)
		{
			// The clip name is required; then start active, triggers required and a delay in
			// milliseconds, where 750 gives 0.75 s.
			Sound2D sound2D = generatedObject.AddComponent<Sound2D>();
			sound2D.clipName = tag.properties[0];
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound2D.startActive = bool.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound2D.triggersRequired = int.Parse(tag.properties[2]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				sound2D.delay = int.Parse(tag.properties[3]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfx3D")) != null)
		{
			// The clip name is required; then loop, max distance, start active, triggers required
			// and a delay in milliseconds.
			Sound3D sound3D = generatedObject.AddComponent<Sound3D>();
			sound3D.clipName = tag.properties[0];
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D.loop = bool.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D.maxDistance = float.Parse(tag.properties[2], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				sound3D.startActive = bool.Parse(tag.properties[3]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				sound3D.triggersRequired = int.Parse(tag.properties[4]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 5))
			{
				sound3D.delay = int.Parse(tag.properties[5]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxBridge")) != null)
		{
			Sound3D sound3D = generatedObject.AddComponent<Sound3D>();
			sound3D.clipName = "bridgeFall";
			sound3D.loop = false;
			sound3D.maxDistance = clipMaxDistance;
			sound3D.stopWhenMovingObjectStops = false;
			sound3D.dimMusicTime = 0.5f;
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				sound3D.startActive = bool.Parse(tag.properties[0]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D.triggersRequired = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D.delay = int.Parse(tag.properties[2]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxPfm")) != null)
		{
			Sound3D sound3D = generatedObject.AddComponent<Sound3D>();
			sound3D.clipName = "platformMove";
			sound3D.loop = true;
			sound3D.maxDistance = 15f;
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				sound3D.startActive = bool.Parse(tag.properties[0]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D.triggersRequired = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D.delay = int.Parse(tag.properties[2]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxPfmLoud")) != null)
		{
			Sound3D sound3D = generatedObject.AddComponent<Sound3D>();
			sound3D.clipName = "platformMove";
			sound3D.loop = true;
			sound3D.maxDistance = clipMaxDistance;
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				sound3D.startActive = bool.Parse(tag.properties[0]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D.triggersRequired = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D.delay = int.Parse(tag.properties[2]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxPfmS")) != null)
		{
			Sound3D sound3D = generatedObject.AddComponent<Sound3D>();
			sound3D.clipName = "platformMoveStart";
			sound3D.loop = false;
			sound3D.minDistance = clipMaxDistance;
			sound3D.maxDistance = clipMaxDistance;
			sound3D.stopWhenMovingObjectStops = false;
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				sound3D.startActive = bool.Parse(tag.properties[0]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D.triggersRequired = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D.delay = int.Parse(tag.properties[2]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxCage")) != null)
		{
			RuntimeLevelImport.addCageSound(tag, generatedObject, "fenceOpen", clipMaxDistance);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxCageLong")) != null)
		{
			RuntimeLevelImport.addCageSound(tag, generatedObject, "fenceOpenLong", clipMaxDistance);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxCageWeak")) != null)
		{
			RuntimeLevelImport.addCageSound(tag, generatedObject, "fenceOpenWeak", clipMaxDistance);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "ghostP")) != null)
		{
			GhostPlatform ghostPlatform = generatedObject.GetComponent<GhostPlatform>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				ghostPlatform.activeOnStartup = bool.Parse(tag.properties[0]);
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "mine")) != null)
		{
			Mine mine = generatedObject.GetComponentInChildren<Mine>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				// Property 0 sets the radius of the sphere collider on the MineShell's object, and
				// property 1 sets the kill radius, both in thousandths: 500 gives 0.5.
				generatedObject.GetComponentInChildren<MineShell>().gameObject.GetComponent<SphereCollider>().radius = int.Parse(tag.properties[0]) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				mine.killRadius = int.Parse(tag.properties[1]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "rTrigg")) != null)
		{
			RingTrigger ringTrigger = generatedObject.GetComponent<RingTrigger>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				ringTrigger.soundDistance = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture);
			}
		}
	}

	/// <summary>
	/// A one-shot sound whose minimum and maximum distances are equal. The optional properties are
	/// start active, triggers required and a delay in milliseconds.
	/// </summary>
	private static void addCageSound(Tag tag, GameObject generatedObject, string clipName, float distance)
	{
		Sound3D sound3D = generatedObject.AddComponent<Sound3D>();
		sound3D.clipName = clipName;
		sound3D.loop = false;
		sound3D.minDistance = distance;
		sound3D.maxDistance = distance;
		sound3D.stopWhenMovingObjectStops = false;
		if (RuntimeLevelImport.hasProperty(tag, 0))
		{
			sound3D.startActive = bool.Parse(tag.properties[0]);
		}
		if (RuntimeLevelImport.hasProperty(tag, 1))
		{
			sound3D.triggersRequired = int.Parse(tag.properties[1]);
		}
		if (RuntimeLevelImport.hasProperty(tag, 2))
		{
			sound3D.delay = int.Parse(tag.properties[2]) * 0.001f;
		}
	}

	/// <summary>
	/// A property counts as given only if it exists and is neither the literal D nor empty. That
	/// lets a tag skip a position and still set a later one: with properties D, 3, index 0 is
	/// absent and index 1 is present.
	/// </summary>
	private static bool hasProperty(Tag tag, int index)
	{
		return tag.properties.Length > index && tag.properties[index] != "D" && tag.properties[index] != "";
	}

	/// <summary>
	/// Pre-order walk that lists the start object first. Siblings keep their parenting order, so
	/// the list follows the order in which objects were read.
	/// </summary>
	private static void walkObjects(GameObject gameObject, GameObject root, List<GameObject> objects)
	{
		objects.Add(gameObject);
		foreach (object child in gameObject.transform)
		{
			Transform transform = (Transform)child;
			RuntimeLevelImport.walkObjects(transform.gameObject, root, objects);
		}
	}

	/// <summary>
	/// Destroyed after every pass. Filled by waypoint, audioSource, mesh, giveDisplayTo,
	/// giveCollisionTo and decal handling.
	/// </summary>
	private static List<GameObject> toRemove;

	/// <summary>
	/// Every imported object and prop, searched by name for parent, giveDisplayTo, giveCollisionTo
	/// and portal links, and indexed in step with the list in OnPostprocessModel.
	/// </summary>
	private static List<GameObject> generated;

	/// <summary>
	/// Keyed by path name; filled by waypoint tags in the first pass and read by path tags in the
	/// link pass.
	/// </summary>
	private static Dictionary<string, List<MovingPlatform.Waypoint>> waypointCollection;

	private static string[] nonStaticTags = new string[]
	{
		"chain",
		"spin",
		"rotator",
		"path",
		"cracked",
		"instance",
		"sensor",
		"message"
	};

	private class ImportSettings
	{
		public float fileScale;
	}

	/// <summary>
	/// Result of loadLevel: the level's root object plus the header fields read from Level.sag.
	/// </summary>
	public class ModLevel
	{
		public GameObject level;

		public string name;

		public string description;

		public int skullTime;

		public int uberTime;

		public int environment;

		public int modifier;

		public int mutator;
	}

	/// <summary>
	/// Header name and description, read without building the level.
	/// </summary>
	public class ModInfo
	{
		public string name;

		public string description;
	}
}
