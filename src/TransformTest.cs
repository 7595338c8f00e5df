/*
 * Draws on-screen buttons that test how a platform's transform survives reparenting and a save and
 * load round trip. Start records the platform's local pose and a save path in the desktop folder.
 * The buttons restore that pose, reparent the platform to either container while keeping local
 * scale, and save or load a binary file. The file holds the parent name, world position, world
 * rotation and local scale. Loading sets the world pose first and reparents afterwards, and since
 * assigning Transform.parent keeps the world position and rotation, the loaded pose survives the
 * move.
 */
using UnityEngine;
using System.IO;

public class TransformTest : MonoBehaviour
{
    public GameObject platform;
    public GameObject container1;
    public GameObject container2;

    Vector3 initialPosition;
    Vector3 initialScale;
    Quaternion initialRotation;
    string path;

    void Start()
    {
        initialPosition = platform.transform.localPosition;
        initialScale = platform.transform.localScale;
        initialRotation = platform.transform.localRotation;

        string appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        string fileName = "SeumTransformTest.sav";
        path = Path.Combine(appData, fileName);
    }
    
    void Update()
    {
    }

    private void OnGUI()
    {
        if (GUI.Button(new Rect(20, 40, 200, 50), "Reset"))
        {
            // Once detached, local values act as world values, so this restores the start pose
            // exactly only if the platform began at the scene root.
            platform.transform.parent = null;
            platform.transform.localPosition = initialPosition;
            platform.transform.localScale = initialScale;
            platform.transform.localRotation = initialRotation;
        }
        
        if (GUI.Button(new Rect(20, 100, 200, 50), "Parent To Container 1"))
        {
            setParent(platform.transform, container1.transform);
        }
        
        if (GUI.Button(new Rect(20, 160, 200, 50), "Parent To Container 2"))
        {
            setParent(platform.transform, container2.transform);
        }
        
        if (GUI.Button(new Rect(20, 220, 200, 50), "Save Transform To File"))
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            
            // An empty string stands for no parent, and loading reads it the same way.
            string parentName = platform.transform.parent != null ? platform.transform.parent.name : string.Empty;
            writer.Write(parentName);
            
            writer.Write(platform.transform.position.x);
            writer.Write(platform.transform.position.y);
            writer.Write(platform.transform.position.z);
            
            // Rotation is written as world quaternion components x, y, z, w and position in world
            // space, but scale is local.
            writer.Write(platform.transform.rotation.x);
            writer.Write(platform.transform.rotation.y);
            writer.Write(platform.transform.rotation.z);
            writer.Write(platform.transform.rotation.w);
            
            writer.Write(platform.transform.localScale.x);
            writer.Write(platform.transform.localScale.y);
            writer.Write(platform.transform.localScale.z);
            
            writer.Close();
            
            File.WriteAllBytes(path, ms.GetBuffer());
        }
        
        if (GUI.Button(new Rect(20, 280, 200, 50), "Load Transform From File"))
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(File.ReadAllBytes(path)));
            string parentName = reader.ReadString();
            // GameObject.Find matches by name among active objects, so the saved parent must be
            // active and uniquely named; if none matches, the .transform access throws.
            Transform parent = parentName != string.Empty ? GameObject.Find(parentName).transform : null;
            
            Vector3 position = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            // The read order must mirror the write order: parent name, three position floats, four
            // rotation floats, three scale floats.
            Quaternion rotation = new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            Vector3 scale = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            
            platform.transform.position = position;
            platform.transform.rotation = rotation;
            platform.transform.localScale = scale;
            // Reparenting last keeps the world position and rotation just set, while setParent
            // restores the local scale read from the file.
            setParent(platform.transform, parent);
        }
    }
    
    /// <summary>
    /// Assigning parent keeps the world pose but recomputes localScale to preserve world scale;
    /// writing the saved value back keeps the local scale instead, so the platform's size follows
    /// the new parent's scale.
    /// </summary>
    void setParent(Transform transform, Transform parent)
    {
        Vector3 s = transform.localScale;
        transform.parent = parent;
        transform.localScale = s;
    }
}
