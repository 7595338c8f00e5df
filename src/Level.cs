/*
 * Parses a binary .sap level into a Level with spawn points, geometry outlines, tagged instances,
 * environment-removal spheres and placed objects. Each of the three public loaders wraps its bytes
 * in a BinaryReader and passes it to loadLevelFromStream. That method reads the sections in a
 * fixed order: header, spawn points, geometry, instances, removal spheres, objects. Every section
 * after the header is a 32-bit count followed by its records, so any change to the read order must
 * match the file layout exactly. Positions are read as x, z, y and then rotated into Unity space,
 * and some are scaled.
 */
using System.IO;
using UnityEngine;

public class Level
{
    /// <summary>
    /// Scales spawn positions and removal-sphere positions, and doubles into the sphere radius;
    /// object positions are not scaled, and geometry uses importerFileScale instead.
    /// </summary>
    public const float LEVEL_SCALE = 2;
    public string name = ""; //original name
    public Vector3[] spawnPointPositions;
    public Quaternion[] spawnPointRotations;
    public EntityGeometry[] geometry = new EntityGeometry[0];
	public Instance[] instances = new Instance[0];
    public Sphere[] removeEnvironment = new Sphere[0];
	public LevelObject[] objects = new LevelObject[0];

	/// <summary>
	/// Always consumes count characters so the next field starts in the right place, then drops
	/// trailing NULs; "abc" padded to 64 comes back as "abc", while interior NULs stay.
	/// </summary>
	private static string readFixedSizeString(BinaryReader binaryReader, int count)
	{
		var str = new string(binaryReader.ReadChars(count));
		return str.TrimEnd('\0');
	}

    /// <summary>
    /// Returns null when the bundle has no TextAsset at path; otherwise parses from an in-memory
    /// copy of its bytes and closes the reader.
    /// </summary>
    public static Level loadLevelFromAssetBundle(AssetBundle bundle, string path, float importerFileScale = 1)
    {
        var textAsset = bundle.LoadAsset<TextAsset>(path);
        if (textAsset == null)
        {
            return null;
        }

        var binaryReader = new BinaryReader(new MemoryStream(textAsset.bytes));

        var level = loadLevelFromStream(binaryReader, importerFileScale, path);
        binaryReader.Close();

        return level;
    }

    /// <summary>
    /// Unlike the bundle loader there is no null check on the loaded asset; the TextAsset is
    /// unloaded only after parsing has finished with its bytes.
    /// </summary>
    public static Level loadLevelFromResource(string resourcePath, float importerFileScale = 1)
    {
        var textAsset = Resources.Load<TextAsset>(resourcePath);

        var binaryReader = new BinaryReader(new MemoryStream(textAsset.bytes));

        var level = loadLevelFromStream(binaryReader, importerFileScale, resourcePath);
        binaryReader.Close();

        Resources.UnloadAsset(textAsset);
        return level;
    }
	
	
	public static Level loadLevelFromFile(string sapPath, float importerFileScale = 1)
	{
        // FileShare.Read lets other readers open the file while it is parsed; the reader is closed
        // before the underlying stream.
        var f = File.Open(sapPath, FileMode.Open, FileAccess.Read, FileShare.Read);
		var binaryReader = new BinaryReader(f);
		
		var level = loadLevelFromStream(binaryReader, importerFileScale, sapPath);
		binaryReader.Close();
		f.Close();
		
		return level;
	}
	
	/// <summary>
	/// Reads the sections strictly in file order; a count or length mismatch in one section shifts
	/// every later read.
	/// </summary>
	private static Level loadLevelFromStream(BinaryReader binaryStream, float importerFileScale, string debugPath)
	{
		var level = new Level();

		var ss = binaryStream.ReadChars(3);
		var version = binaryStream.ReadByte();

		// A bad magic or version is only logged and parsing continues; for any version other than
		// 1 or 2 the spawn arrays stay null and the next four bytes are read as the geometry
		// count.
		if (new string(ss) != "SAP" || (version != 1 && version != 2)) {
			Debug.LogError(".sap file is not correct! for file: " + debugPath);
		}
		
		// Version 1 stores exactly one spawn point with no count; version 2 prefixes the spawn
		// points with a count.
		if (version == 1)
		{
			level.spawnPointPositions = new Vector3[1];
            level.spawnPointPositions[0].x = binaryStream.ReadSingle();
            level.spawnPointPositions[0].z = binaryStream.ReadSingle();
            level.spawnPointPositions[0].y = binaryStream.ReadSingle();
            // The rotation applies 180° about Z first, then 180° about X, which maps (x, y, z) to
            // (-x, y, -z); file values 1, 2, 3 are read into (1, 3, 2), scaled to (2, 6, 4) and
            // end as (-2, 6, -4).
            level.spawnPointPositions[0] = Quaternion.Euler(180, 0, 0) * Quaternion.Euler(0, 0,180) * (level.spawnPointPositions[0] * LEVEL_SCALE);

            level.spawnPointRotations = new Quaternion[1];
            // Rotation components are read in plain x, y, z, w order, unlike positions, and are
            // then premultiplied by the same rotation.
            level.spawnPointRotations[0].x = binaryStream.ReadSingle();
            level.spawnPointRotations[0].y = binaryStream.ReadSingle();
			level.spawnPointRotations[0].z = binaryStream.ReadSingle();
			level.spawnPointRotations[0].w = binaryStream.ReadSingle();
            level.spawnPointRotations[0] = Quaternion.Euler(180, 0, 0) * Quaternion.Euler(0, 0, 180) * level.spawnPointRotations[0];

            
            
		}
		else if (version == 2)
		{
			// A negative count makes the array allocation throw, which aborts the whole load.
			var count = binaryStream.ReadInt32();

            level.spawnPointPositions = new Vector3[count];
            level.spawnPointRotations = new Quaternion[count];

            

            for (var i = 0; i < count; ++i)
			{
                level.spawnPointPositions[i].x = binaryStream.ReadSingle();
                level.spawnPointPositions[i].z = binaryStream.ReadSingle();
                level.spawnPointPositions[i].y = binaryStream.ReadSingle();
                level.spawnPointPositions[i] = Quaternion.Euler(180, 0, 0) * Quaternion.Euler(0, 0, 180) * (level.spawnPointPositions[i] * LEVEL_SCALE);
                
                level.spawnPointRotations[i].x = binaryStream.ReadSingle();
                level.spawnPointRotations[i].y = binaryStream.ReadSingle();
				level.spawnPointRotations[i].z = binaryStream.ReadSingle();
				level.spawnPointRotations[i].w = binaryStream.ReadSingle();
                level.spawnPointRotations[i] = Quaternion.Euler(180, 0, 0) * Quaternion.Euler(0, 0, 180) * level.spawnPointRotations[i];
            }
		}

		var geometryCount = binaryStream.ReadInt32();
		level.geometry = new EntityGeometry[geometryCount];
		for (var i = 0; i < geometryCount; ++i)
		{
			var geometry = level.geometry[i] = new EntityGeometry();
			geometry.originalName = readFixedSizeString(binaryStream, 64);
			
			var edgeCount = binaryStream.ReadInt32();
			geometry.topEdges = new Vector3[edgeCount];
            
            for (var j = 0; j < edgeCount; ++j)
			{
            // Edge points use importerFileScale; the 90° X then 180° Z rotation turns the x, z, y
            // read into (-x, y, z) of the file order, so file values 1, 2, 3 become (-1, 2, 3)
            // times the scale.
            geometry.topEdges[j].x = binaryStream.ReadSingle() * importerFileScale;
            geometry.topEdges[j].z = binaryStream.ReadSingle() * importerFileScale;
            geometry.topEdges[j].y = binaryStream.ReadSingle() * importerFileScale;
            geometry.topEdges[j] = Quaternion.Euler(0, 0, 180) * Quaternion.Euler(90, 0, 0) * geometry.topEdges[j];
            
            }
		}
		
		var instanceCount = binaryStream.ReadInt32();
		level.instances = new Instance[instanceCount];
		for (var i = 0; i < instanceCount; ++i)
		{
			var instance = level.instances[i] = new Instance();
			// Each instance holds two 64-character strings, then tags, and each tag holds a
			// 64-character name and a counted list of 64-character properties.
			instance.originalName = readFixedSizeString(binaryStream, 64);
			instance.identifier = readFixedSizeString(binaryStream, 64);
			
			var tagCount = binaryStream.ReadInt32();
			instance.tags = new Tag[tagCount];
			for (var j = 0; j < tagCount; ++j)
			{
				var tag = instance.tags[j] = new Tag();
				tag.name = readFixedSizeString(binaryStream, 64);
				
				var propertiesCount = binaryStream.ReadInt32();
				tag.properties = new string[propertiesCount];
				for (var k = 0; k < propertiesCount; ++k)
				{
					tag.properties[k] = readFixedSizeString(binaryStream, 64);
				}
			}
		}
		
		var removeEnvironmentCount = binaryStream.ReadInt32();
		level.removeEnvironment = new Sphere[removeEnvironmentCount];
		for (var i = 0; i < removeEnvironmentCount; ++i)
		{

            // The radius is multiplied by LEVEL_SCALE and by 2, so a stored 1.5 becomes 6; the
            // centre is handled like a spawn position.
            level.removeEnvironment[i].radius = binaryStream.ReadSingle() * LEVEL_SCALE*2;
            level.removeEnvironment[i].position.x = binaryStream.ReadSingle();
            level.removeEnvironment[i].position.z = binaryStream.ReadSingle();
            level.removeEnvironment[i].position.y = binaryStream.ReadSingle();
            level.removeEnvironment[i].position = Quaternion.Euler(180, 0, 0) * Quaternion.Euler(0, 0, 180) * (level.removeEnvironment[i].position * LEVEL_SCALE);

            
		}
		
		var teleportsCount = binaryStream.ReadInt32();
		level.objects = new LevelObject[teleportsCount];
		for (var i = 0; i < teleportsCount; ++i)
		{
			// Array elements are filled field by field in place, with no constructor call.
			level.objects[i].originalName = readFixedSizeString(binaryStream, 64);
			level.objects[i].instance = readFixedSizeString(binaryStream, 64);

            level.objects[i].position.x = binaryStream.ReadSingle();
            level.objects[i].position.z = binaryStream.ReadSingle();
            level.objects[i].position.y = binaryStream.ReadSingle();
            // Object positions get the same axis rotation as spawn points but no LEVEL_SCALE.
            level.objects[i].position = Quaternion.Euler(180, 0, 0) * Quaternion.Euler(0, 0, 180) * level.objects[i].position;
            
            // The rotation is read as x, z, then negated y, then w, and is not premultiplied;
            // scale below is read in plain x, y, z order.
            level.objects[i].rotation.x = binaryStream.ReadSingle();
            level.objects[i].rotation.z = binaryStream.ReadSingle();
            level.objects[i].rotation.y = - binaryStream.ReadSingle();
            level.objects[i].rotation.w = binaryStream.ReadSingle();

            level.objects[i].scale.x = binaryStream.ReadSingle();
            level.objects[i].scale.y = binaryStream.ReadSingle();
            level.objects[i].scale.z = binaryStream.ReadSingle();
		}

		return level;
	}
}

public class Instance
{
	public string originalName = "";
	public string identifier = "";
	public Tag[] tags = new Tag[0];
}

public class Tag
{
	public string name = "";
	public string[] properties = new string[0];
}

public class Entity
{
	public string originalName = "";
}

public class EntityGeometry : Entity
{
	public Vector3[] topEdges = new Vector3[0];
}
