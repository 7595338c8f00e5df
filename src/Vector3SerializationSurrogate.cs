using System.Runtime.Serialization;
using UnityEngine;

/// <summary>
/// Lets BinaryFormatter write Vector3, which is not serializable itself, as its x, y and z.
/// </summary>
public sealed class Vector3SerializationSurrogate : ISerializationSurrogate
{
	public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
	{
		Vector3 vector = (Vector3)obj;
		info.AddValue("x", vector.x);
		info.AddValue("y", vector.y);
		info.AddValue("z", vector.z);
	}

	public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
	{
		return new Vector3(info.GetSingle("x"), info.GetSingle("y"), info.GetSingle("z"));
	}
}
