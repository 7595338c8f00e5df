// Stand-in for the Unity engine: the base types every part of the stand-in builds on.
// Each type is partial; its members live in the file named after it.
namespace UnityEngine
{
	public partial class Object { }
	public partial class Component : Object { }
	public partial class Behaviour : Component { }
	public partial class MonoBehaviour : Behaviour { }
	public sealed partial class GameObject : Object { }
	public partial class Transform : Component { }
	public partial class ScriptableObject : Object { }
	public partial struct Vector2 { }
	public partial struct Vector3 { }
	public partial struct Vector4 { }
	public partial struct Quaternion { }
	public partial struct Color { }
	public partial struct Color32 { }
	public partial struct Rect { }
	public partial struct Matrix4x4 { }
}
