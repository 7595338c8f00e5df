using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

public class RuntimeLevelImport : MonoBehaviour
{
	private void Awake()
	{
		GameSettings.init();
		if (AudioManager.instance == null)
		{
			GameObject original = Resources.Load<GameObject>("Audio/AudioManager");
			UnityEngine.Object.Instantiate(original);
		}
	}

	private void Start()
	{
		if (string.IsNullOrEmpty(Game.loadCustomBlenderLevelPath))
		{
			Game.loadCustomBlenderLevelPath = "SAP_Level_61";
		}
		RuntimeLevelImport.loadLevel(Game.loadCustomBlenderLevelPath);
	}

	public static RuntimeLevelImport.ModInfo getBlenderLevelInfo(string path)
	{
		RuntimeLevelImport.ModInfo modInfo = new RuntimeLevelImport.ModInfo();
		if (!File.Exists(path))
		{
			modInfo.name = "Dummy Mod";
			modInfo.description = "Add description in blender!";
			return modInfo;
		}
		BinaryReader binaryReader = new BinaryReader(File.Open(path, FileMode.Open));
		binaryReader.ReadChars(3);
		binaryReader.ReadByte();
		RuntimeLevelImport.readFixedSizeString(binaryReader, 64);
		modInfo.name = RuntimeLevelImport.readFixedSizeString(binaryReader, 64);
		modInfo.description = RuntimeLevelImport.readFixedSizeString(binaryReader, 128);
		binaryReader.Close();
		return modInfo;
	}

	public static RuntimeLevelImport.ModLevel loadLevel(string levelName)
	{
		RuntimeLevelImport.toRemove = null;
		RuntimeLevelImport.generated = null;
		RuntimeLevelImport.waypointCollection = null;
		BinaryReader binaryStream = new BinaryReader(new MemoryStream(File.ReadAllBytes(Path.Combine(levelName, "Level.sag"))));
		List<GameObject> list = new List<GameObject>();
		RuntimeLevelImport.ModLevel result = RuntimeLevelImport.loadRuntimeLevelFromStream(binaryStream, list, levelName, "");
		binaryStream.Close();
		if (result == null)
		{
			return null;
		}
		RuntimeLevelImport.OnPostprocessModel(result.level, levelName, list);
		foreach (GameObject gameObject in list)
		{
			if (gameObject != null)
			{
				gameObject.SetActive(true);
			}
		}
		return result;
	}

	private static bool isInsideDirectory(string directory, string path)
	{
		string basePath = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
		if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
		{
			basePath += Path.DirectorySeparatorChar;
		}
		return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
	}

	private static string readFixedSizeString(BinaryReader binaryReader, int count)
	{
		char[] value = binaryReader.ReadChars(count);
		return new string(value).TrimEnd(new char[1]);
	}

	private static GameObject loadObjectFromStream(BinaryReader binaryStream, GameObject parent, GameObject root, List<GameObject> toActivate, string textureDirectory)
	{
		GameObject gameObject = new GameObject();
		gameObject.name = RuntimeLevelImport.readFixedSizeString(binaryStream, 64);
		Vector3 zero = Vector3.zero;
		Quaternion identity = Quaternion.identity;
		Vector3 one = Vector3.one;
		if (parent == root)
		{
			zero.x = binaryStream.ReadSingle();
			zero.z = binaryStream.ReadSingle();
			zero.y = binaryStream.ReadSingle();
			zero = Quaternion.Euler(180f, 0f, 0f) * Quaternion.Euler(0f, 0f, 180f) * zero;
			identity.x = binaryStream.ReadSingle();
			identity.z = binaryStream.ReadSingle();
			identity.y = -binaryStream.ReadSingle();
			identity.w = binaryStream.ReadSingle();
			identity *= Quaternion.Euler(-90f, 0f, 0f);
			one.x = binaryStream.ReadSingle();
			one.y = binaryStream.ReadSingle();
			one.z = binaryStream.ReadSingle();
		}
		else
		{
			zero.x = binaryStream.ReadSingle();
			zero.z = binaryStream.ReadSingle();
			zero.y = binaryStream.ReadSingle();
			zero = Quaternion.Euler(180f, 0f, 0f) * Quaternion.Euler(0f, 0f, 180f) * zero;
			identity.x = binaryStream.ReadSingle();
			identity.z = binaryStream.ReadSingle();
			identity.y = -binaryStream.ReadSingle();
			identity.w = binaryStream.ReadSingle();
			one.x = binaryStream.ReadSingle();
			one.y = binaryStream.ReadSingle();
			one.z = binaryStream.ReadSingle();
		}
		gameObject.transform.SetParent(parent.transform, true);
		gameObject.transform.localPosition = zero;
		gameObject.transform.localScale = one;
		gameObject.transform.localRotation = identity;
		int num = binaryStream.ReadInt32();
		int num2 = binaryStream.ReadInt32();
		int num3 = binaryStream.ReadInt32();
		Material[] array = new Material[num];
		Mesh mesh = new Mesh();
		mesh.subMeshCount = num;
		Vector3[] array2 = new Vector3[num2];
		Vector2[][] array3 = new Vector2[4][];
		for (int i = 0; i < num2; i++)
		{
			array2[i] = new Vector3(binaryStream.ReadSingle(), binaryStream.ReadSingle(), binaryStream.ReadSingle());
		}
		for (int j = 0; j < num3; j++)
		{
			array3[j] = new Vector2[num2];
			for (int k = 0; k < num2; k++)
			{
				array3[j][k] = new Vector2(binaryStream.ReadSingle(), binaryStream.ReadSingle());
			}
		}
		mesh.vertices = array2;
		mesh.uv = array3[0];
		mesh.uv2 = array3[1];
		mesh.uv3 = array3[2];
		mesh.uv4 = array3[3];
		for (int l = 0; l < num; l++)
		{
			string path = RuntimeLevelImport.readFixedSizeString(binaryStream, 64);
			Material material = Resources.Load<Material>("Levels/Materials/" + path);
			array[l] = ((material != null) ? material : new Material(Shader.Find("Diffuse")));
			string path2 = Path.Combine(textureDirectory, path.Replace("//", ""));
			if (path.Contains("//") && RuntimeLevelImport.isInsideDirectory(textureDirectory, path2) && File.Exists(path2))
			{
				byte[] data = File.ReadAllBytes(path2);
				Texture2D texture2D = new Texture2D(2, 2);
				ImageConversion.LoadImage(texture2D, data);
				array[l].SetTexture("_MainTex", texture2D);
			}
			int num4 = binaryStream.ReadInt32();
			int[] array4 = new int[num4 * 3];
			for (int m = 0; m < num4 * 3; m++)
			{
				array4[m] = binaryStream.ReadInt32();
			}
			mesh.SetTriangles(array4, l);
		}
		mesh.RecalculateNormals();
		mesh.UploadMeshData(false);
		MeshFilter meshFilter = gameObject.AddComponent<MeshFilter>();
		meshFilter.mesh = mesh;
		MeshRenderer meshRenderer = gameObject.AddComponent<MeshRenderer>();
		meshRenderer.materials = array;
		int num5 = binaryStream.ReadInt32();
		for (int n = 0; n < num5; n++)
		{
			RuntimeLevelImport.loadObjectFromStream(binaryStream, gameObject, root, toActivate, textureDirectory);
		}
		toActivate.Add(gameObject);
		gameObject.SetActive(false);
		return gameObject;
	}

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
		GameObject gameObject = new GameObject();
		gameObject.name = RuntimeLevelImport.readFixedSizeString(binaryStream, 64);
		modLevel.level = gameObject;
		modLevel.name = RuntimeLevelImport.readFixedSizeString(binaryStream, 64);
		modLevel.description = RuntimeLevelImport.readFixedSizeString(binaryStream, 128);
		modLevel.environment = binaryStream.ReadInt32();
		modLevel.uberTime = binaryStream.ReadInt32();
		modLevel.skullTime = binaryStream.ReadInt32();
		modLevel.modifier = binaryStream.ReadInt32();
		modLevel.mutator = binaryStream.ReadInt32();
		int num = binaryStream.ReadInt32();
		for (int i = 0; i < num; i++)
		{
			RuntimeLevelImport.loadObjectFromStream(binaryStream, gameObject, gameObject, toActivate, textureDirectory);
		}
		return modLevel;
	}

	private void Update()
	{
	}

	private Material OnAssignMaterialModel(Material material, Renderer renderer)
	{
		return new Material(Shader.Find("Diffuse"));
	}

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

	private static void OnPostprocessModel(GameObject gameObject, string levelName, List<GameObject> toActivate)
	{
		Level level = Level.loadLevelFromFile(Path.Combine(levelName, "Level.sap"), 1f);
		RuntimeLevelImport.toRemove = new List<GameObject>();
		RuntimeLevelImport.waypointCollection = new Dictionary<string, List<MovingPlatform.Waypoint>>();
		List<GameObject> list = new List<GameObject>();
		RuntimeLevelImport.walkObjects(gameObject, gameObject, list);
		RuntimeLevelImport.generated = new List<GameObject>(list);
		foreach (LevelObject levelObject in level.objects)
		{
			GameObject original = Resources.Load<GameObject>("Props/" + levelObject.instance);
			if (original == null)
			{
				Debug.LogError("Prefab not found:" + levelObject.instance);
				continue;
			}
			original.SetActive(false);
			GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(original);
			toActivate.Add(gameObject2);
			gameObject2.transform.parent = gameObject.transform;
			gameObject2.transform.localPosition = levelObject.position;
			gameObject2.transform.localRotation = levelObject.rotation * gameObject2.transform.localRotation;
			if (levelObject.instance == "ArchMiddle" || levelObject.instance == "ArchColumn" || levelObject.instance == "RoofArch" || levelObject.instance == "WallColumn" || levelObject.instance == "SupportArch" || levelObject.instance == "WallPillar1" || levelObject.instance == "WallPillar2" || levelObject.instance == "WallPillar3" || levelObject.instance == "Sign")
			{
				gameObject2.transform.localScale = Vector3.Scale(gameObject2.transform.localScale, levelObject.scale);
			}
			gameObject2.name = levelObject.originalName;
			RuntimeLevelImport.generated.Add(gameObject2);
			list.Add(gameObject2);
		}
		foreach (GameObject gameObject3 in list)
		{
			Instance instance = RuntimeLevelImport.instanceByOriginalName(level, gameObject3.name);
			if (instance != null)
			{
				RuntimeLevelImport.processObject(instance, gameObject3, gameObject, level);
			}
		}
		int num = 0;
		foreach (GameObject gameObject4 in list)
		{
			Instance instance2 = RuntimeLevelImport.instanceByOriginalName(level, gameObject4.name);
			if (instance2 != null)
			{
				RuntimeLevelImport.processObjectLinkPass(instance2, gameObject4, RuntimeLevelImport.generated[num], gameObject, level);
			}
			num++;
		}
		int num2 = 0;
		foreach (GameObject gameObject5 in list)
		{
			Instance instance3 = RuntimeLevelImport.instanceByOriginalName(level, gameObject5.name);
			if (instance3 != null)
			{
				gameObject5.name = instance3.identifier;
			}
			LevelObjectId levelObjectId = gameObject5.AddComponent<LevelObjectId>();
			levelObjectId.id = num2;
			num2++;
		}
		foreach (GameObject obj in RuntimeLevelImport.toRemove)
		{
			UnityEngine.Object.DestroyImmediate(obj);
		}
		gameObject.transform.localScale = new Vector3(2f, 2f, 2f);
	}

	private static void processObject(Instance instance, GameObject instanced, GameObject root, Level level)
	{
		bool flag = true;
		foreach (string tagName in RuntimeLevelImport.nonStaticTags)
		{
			if (RuntimeLevelImport.tagByName(instance, tagName) != null)
			{
				flag = false;
			}
			for (Transform transform = instanced.transform.parent; transform; transform = transform.parent)
			{
				Instance instance2 = RuntimeLevelImport.instanceByOriginalName(level, transform.name);
				if (instance2 != null && RuntimeLevelImport.tagByName(instance2, tagName) != null)
				{
					flag = false;
				}
			}
		}
		if (RuntimeLevelImport.tagByName(instance, "shd") != null)
		{
			instanced.AddComponent<ShadowWorld>().worldType = 0;
			flag = false;
		}
		if (RuntimeLevelImport.tagByName(instance, "shw") != null)
		{
			instanced.AddComponent<ShadowWorld>().worldType = 1;
			flag = false;
		}
		if (flag)
		{
			instanced.AddComponent<DecalTarget>();
		}
		Tag tag;
		if ((tag = RuntimeLevelImport.tagByName(instance, "exit")) != null)
		{
			instanced.transform.Find("portal").GetComponent<CollisionRule>().exitLocation = int.Parse(tag.properties[0]);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "chain")) != null)
		{
			ChainAnimation chainAnimation = instanced.AddComponent<ChainAnimation>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				chainAnimation.randomOffset = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture) * 3.1415927f * 2f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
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
			spinAnimation.speed = (RuntimeLevelImport.hasProperty(tag, 0) ? ((float)int.Parse(tag.properties[0]) * 0.1f) : 10f);
			if (RuntimeLevelImport.hasProperty(tag, 1) && tag.properties[1] == "reverse")
			{
				spinAnimation.speed = -spinAnimation.speed;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "levelInfo")) != null)
		{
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
			MeshCollider meshCollider2 = instanced.AddComponent<MeshCollider>();
			meshCollider2.convex = true;
			meshCollider2.isTrigger = true;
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
		if ((tag = RuntimeLevelImport.tagByName(instance, "bounce")) != null)
		{
			Tag tag2 = RuntimeLevelImport.tagByName(instance, "instance");
			CollisionRule collisionRule;
			if (tag2 != null && tag2.properties[0] == "BounceSpeaker")
			{
				collisionRule = instanced.GetComponent<CollisionRule>();
			}
			else
			{
				collisionRule = instanced.AddComponent<CollisionRule>();
			}
			collisionRule.isBounce = true;
			collisionRule.bounceFactor = (RuntimeLevelImport.hasProperty(tag, 0) ? ((float)int.Parse(tag.properties[0]) * 0.001f) : 1f);
			collisionRule.bounceFactorProjectile = (RuntimeLevelImport.hasProperty(tag, 1) ? ((float)int.Parse(tag.properties[1]) * 0.001f) : 1f);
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
				rotator.speed = (float)int.Parse(tag.properties[1]);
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
		if ((tag = RuntimeLevelImport.tagByName(instance, "portal")) != null)
		{
			instanced.AddComponent<BoxCollider>().isTrigger = true;
			instanced.AddComponent<AnimatePortalEnergy>();
			instanced.AddComponent<PortalRenderer>().destinationPortalName = tag.properties[0];
			instanced.layer = LayerMask.NameToLayer("Portal");
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "waypoint")) != null)
		{
			float num = (float)(RuntimeLevelImport.hasProperty(tag, 0) ? int.Parse(tag.properties[0]) : 1000) * 0.001f;
			float wait = (float)(RuntimeLevelImport.hasProperty(tag, 1) ? int.Parse(tag.properties[1]) : 0) * 0.001f;
			Match match = Regex.Match(instance.identifier, "\\d+$");
			int index = 0;
			string text = instance.identifier;
			if (match.Success)
			{
				string value = match.Value;
				index = int.Parse(value);
				text = instance.identifier.Substring(0, instance.identifier.Length - value.Length);
			}
			MovingPlatform.Waypoint item = default(MovingPlatform.Waypoint);
			item.duration = num;
			item.position = instanced.transform.localPosition;
			item.rotation = instanced.transform.rotation;
			item.wait = wait;
			item.index = index;
			if (!RuntimeLevelImport.waypointCollection.ContainsKey(text))
			{
				RuntimeLevelImport.waypointCollection[text] = new List<MovingPlatform.Waypoint>();
			}
			RuntimeLevelImport.waypointCollection[text].Add(item);
			RuntimeLevelImport.toRemove.Add(instanced);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "audioSource")) != null)
		{
			GameObject gameObject = new GameObject();
			gameObject.transform.parent = instanced.transform.parent;
			gameObject.transform.localPosition = instanced.transform.localPosition;
			if (RuntimeLevelImport.tagByName(instance, "dontOrient") == null)
			{
				gameObject.transform.localRotation = instanced.transform.localRotation * gameObject.transform.localRotation * Quaternion.Euler(90f, 0f, 0f);
			}
			else
			{
				gameObject.transform.localRotation = Quaternion.Euler(90f, 90f, 0f);
			}
			Sound3D sound3D = gameObject.AddComponent<Sound3D>();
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
				sound3D.delay = (float)int.Parse(tag.properties[5]) * 0.001f;
			}
			Debug.Log(root.name + ", audioSource - " + sound3D.clipName);
			int index2 = RuntimeLevelImport.generated.IndexOf(instanced);
			RuntimeLevelImport.toRemove.Add(instanced);
			instanced = gameObject;
			instanced.name = instance.identifier;
			RuntimeLevelImport.generated[index2] = instanced;
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "activate")) != null)
		{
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
		if (RuntimeLevelImport.tagByName(instance, "stoppablePlatform") != null || RuntimeLevelImport.tagByName(instance, "stoppablePfm") != null || RuntimeLevelImport.tagByName(instance, "stopPfm") != null)
		{
			MeshCollider meshCollider3 = instanced.AddComponent<MeshCollider>();
			meshCollider3.convex = true;
			meshCollider3.isTrigger = true;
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
			MeshCollider meshCollider4 = instanced.AddComponent<MeshCollider>();
			meshCollider4.convex = true;
			meshCollider4.isTrigger = true;
			Sensor sensor = instanced.AddComponent<Sensor>();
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
			MeshCollider meshCollider5 = instanced.AddComponent<MeshCollider>();
			meshCollider5.convex = true;
			meshCollider5.isTrigger = true;
			instanced.AddComponent<SensorMessage>().messageId = int.Parse(tag.properties[0]);
		}
		Tag tag3 = RuntimeLevelImport.tagByName(instance, "parent");
		if (tag3 != null && RuntimeLevelImport.hasProperty(tag3, 0))
		{
			foreach (GameObject gameObject2 in RuntimeLevelImport.generated)
			{
				if (tag3.properties[0] == gameObject2.name)
				{
					instanced.transform.parent = gameObject2.transform;
					break;
				}
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "invisible")) != null)
		{
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshRenderer>());
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshFilter>());
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "ghost")) != null)
		{
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<MeshCollider>());
			UnityEngine.Object.DestroyImmediate(instanced.GetComponent<BoxCollider>());
		}
	}

	private static void processObjectLinkPass(Instance instance, GameObject gameObject, GameObject generatedObject, GameObject root, Level level)
	{
		RuntimeLevelImport.ImportSettings importSettings = new RuntimeLevelImport.ImportSettings();
		importSettings.fileScale = 1f;
		Tag tag;
		EntityGeometry entityGeometry = null;
		foreach (EntityGeometry entityGeometry2 in level.geometry)
		{
			if (instance.originalName == entityGeometry2.originalName)
			{
				entityGeometry = entityGeometry2;
				break;
			}
		}
		if (entityGeometry != null)
		{
			generatedObject.AddComponent<EdgeProximity>().edges = entityGeometry.topEdges;
		}
		tag = RuntimeLevelImport.tagByName(instance, "giveDisplayTo");
		if (tag != null)
		{
			foreach (GameObject gameObject2 in RuntimeLevelImport.generated)
			{
				if (tag.properties[0] == gameObject2.name)
				{
					gameObject2.AddComponent<MeshFilter>().sharedMesh = gameObject.GetComponent<MeshFilter>().sharedMesh;
					gameObject2.AddComponent<MeshRenderer>().sharedMaterials = gameObject.GetComponent<MeshRenderer>().sharedMaterials;
					break;
				}
			}
			RuntimeLevelImport.toRemove.Add(gameObject);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "giveCollisionTo")) != null)
		{
			foreach (GameObject gameObject3 in RuntimeLevelImport.generated)
			{
				if (tag.properties[0] == gameObject3.name)
				{
					MeshCollider component = gameObject.GetComponent<MeshCollider>();
					MeshCollider meshCollider = gameObject3.AddComponent<MeshCollider>();
					meshCollider.sharedMesh = component.sharedMesh;
					meshCollider.convex = component.convex;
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
			GameObject gameObject4 = new GameObject
			{
				transform = 
				{
					position = gameObject.transform.position,
					rotation = gameObject.transform.rotation,
					localScale = gameObject.transform.localScale * importSettings.fileScale * 2f,
					parent = gameObject.transform.parent
				}
			};
			gameObject4.AddComponent<MeshFilter>();
			gameObject4.AddComponent<MeshRenderer>().material = material;
			gameObject4.AddComponent<GeometryDecal>();
			gameObject4.name = instance.identifier;
			RuntimeLevelImport.toRemove.Add(gameObject);
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "path")) != null)
		{
			string text = tag.properties[0];
			if (!RuntimeLevelImport.waypointCollection.ContainsKey(text))
			{
				text = "zXgenX" + text;
				if (!RuntimeLevelImport.waypointCollection.ContainsKey(text))
				{
					Debug.LogError("There are no waypoints by the name: " + text);
					return;
				}
			}
			MovingPlatform.Waypoint[] collection = RuntimeLevelImport.waypointCollection[text].ToArray();
			MovingPlatform movingPlatform = generatedObject.AddComponent<MovingPlatform>();
			movingPlatform.waypoints = MovingPlatform.sortInPlace(collection);
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				movingPlatform.loop = (tag.properties[1] == "loop");
				movingPlatform.loopBounce = (tag.properties[1] == "loopBounce");
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				movingPlatform.delay = (float)int.Parse(tag.properties[2]) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				movingPlatform.startActiveValue = ((tag.properties[3] == "active") ? 2 : 0);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				movingPlatform.triggersRequired = int.Parse(tag.properties[4]);
			}
			Tag tag2 = RuntimeLevelImport.tagByName(instance, "instance");
			if (tag2 != null && tag2.properties[0] == "Saw")
			{
				GameObject gameObject5 = generatedObject.transform.GetChild(0).gameObject;
				Saw component2 = gameObject5.GetComponent<Saw>();
				component2.delay = movingPlatform.delay;
				component2.startActiveValue = (movingPlatform.startActiveValue != 0);
				component2.triggersRequired = movingPlatform.triggersRequired;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "axe")) != null)
		{
			AxeAnimation component3 = generatedObject.GetComponent<AxeAnimation>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				component3.speed = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				component3.angleRange = float.Parse(tag.properties[1], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				component3.offset = float.Parse(tag.properties[2], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				component3.startActiveValue = bool.Parse(tag.properties[3]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				component3.triggersRequired = int.Parse(tag.properties[4]);
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "saw")) != null)
		{
			GameObject gameObject6 = generatedObject.transform.GetChild(0).gameObject;
			Saw component4 = gameObject6.GetComponent<Saw>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				component4.rotationSpeed = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1) && bool.Parse(tag.properties[1]))
			{
				component4.initialDirection *= -1f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "spikes")) != null)
		{
			SpikesAnimated component5 = generatedObject.GetComponent<SpikesAnimated>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				component5.startDelay = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				component5.upTime = float.Parse(tag.properties[1], System.Globalization.CultureInfo.InvariantCulture) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				component5.downTime = float.Parse(tag.properties[2], System.Globalization.CultureInfo.InvariantCulture) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				component5.activeOnStartup = bool.Parse(tag.properties[3]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 4))
			{
				component5.muteSound = bool.Parse(tag.properties[4]);
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "dart")) != null)
		{
			DartGun component6 = generatedObject.GetComponent<DartGun>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				component6.delay = (float)int.Parse(tag.properties[0]) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				component6.startActiveValue = (tag.properties[1] != "inactive");
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				component6.triggersRequired = int.Parse(tag.properties[2]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 3))
			{
				component6.timeBetweenShoots = (float)int.Parse(tag.properties[3]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "portal")) != null)
		{
			string destinationPortalName = generatedObject.GetComponent<PortalRenderer>().destinationPortalName;
			foreach (GameObject gameObject7 in RuntimeLevelImport.generated)
			{
				if (destinationPortalName == gameObject7.name)
				{
					generatedObject.GetComponent<PortalRenderer>().destinationPortal = gameObject7;
					break;
				}
			}
		}
		float clipMaxDistance = 200f;
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfx2D")) != null)
		{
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
				sound2D.delay = (float)int.Parse(tag.properties[3]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfx3D")) != null)
		{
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
				sound3D.delay = (float)int.Parse(tag.properties[5]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxBridge")) != null)
		{
			Sound3D sound3D2 = generatedObject.AddComponent<Sound3D>();
			sound3D2.clipName = "bridgeFall";
			sound3D2.loop = false;
			sound3D2.maxDistance = clipMaxDistance;
			sound3D2.stopWhenMovingObjectStops = false;
			sound3D2.dimMusicTime = 0.5f;
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				sound3D2.startActive = bool.Parse(tag.properties[0]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D2.triggersRequired = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D2.delay = (float)int.Parse(tag.properties[2]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxPfm")) != null)
		{
			Sound3D sound3D3 = generatedObject.AddComponent<Sound3D>();
			sound3D3.clipName = "platformMove";
			sound3D3.loop = true;
			sound3D3.maxDistance = 15f;
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				sound3D3.startActive = bool.Parse(tag.properties[0]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D3.triggersRequired = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D3.delay = (float)int.Parse(tag.properties[2]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxPfmLoud")) != null)
		{
			Sound3D sound3D4 = generatedObject.AddComponent<Sound3D>();
			sound3D4.clipName = "platformMove";
			sound3D4.loop = true;
			sound3D4.maxDistance = clipMaxDistance;
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				sound3D4.startActive = bool.Parse(tag.properties[0]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D4.triggersRequired = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D4.delay = (float)int.Parse(tag.properties[2]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "sfxPfmS")) != null)
		{
			Sound3D sound3D5 = generatedObject.AddComponent<Sound3D>();
			sound3D5.clipName = "platformMoveStart";
			sound3D5.loop = false;
			sound3D5.minDistance = clipMaxDistance;
			sound3D5.maxDistance = clipMaxDistance;
			sound3D5.stopWhenMovingObjectStops = false;
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				sound3D5.startActive = bool.Parse(tag.properties[0]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				sound3D5.triggersRequired = int.Parse(tag.properties[1]);
			}
			if (RuntimeLevelImport.hasProperty(tag, 2))
			{
				sound3D5.delay = (float)int.Parse(tag.properties[2]) * 0.001f;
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
			GhostPlatform component7 = generatedObject.GetComponent<GhostPlatform>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				component7.activeOnStartup = bool.Parse(tag.properties[0]);
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "mine")) != null)
		{
			Mine componentInChildren = generatedObject.GetComponentInChildren<Mine>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				generatedObject.GetComponentInChildren<MineShell>().gameObject.GetComponent<SphereCollider>().radius = (float)int.Parse(tag.properties[0]) * 0.001f;
			}
			if (RuntimeLevelImport.hasProperty(tag, 1))
			{
				componentInChildren.killRadius = (float)int.Parse(tag.properties[1]) * 0.001f;
			}
		}
		if ((tag = RuntimeLevelImport.tagByName(instance, "rTrigg")) != null)
		{
			RingTrigger component8 = generatedObject.GetComponent<RingTrigger>();
			if (RuntimeLevelImport.hasProperty(tag, 0))
			{
				component8.soundDistance = float.Parse(tag.properties[0], System.Globalization.CultureInfo.InvariantCulture);
			}
		}
	}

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
			sound3D.delay = (float)int.Parse(tag.properties[2]) * 0.001f;
		}
	}

	private static bool hasProperty(Tag tag, int index)
	{
		return tag.properties.Length > index && tag.properties[index] != "D" && tag.properties[index] != "";
	}

	private static void walkObjects(GameObject gameObject, GameObject root, List<GameObject> objects)
	{
		objects.Add(gameObject);
		foreach (object obj in gameObject.transform)
		{
			Transform transform = (Transform)obj;
			RuntimeLevelImport.walkObjects(transform.gameObject, root, objects);
		}
	}

	private static List<GameObject> toRemove;

	private static List<GameObject> generated;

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

	public class ModInfo
	{
		public string name;

		public string description;
	}
}
