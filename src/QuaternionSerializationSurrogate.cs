using System.Runtime.Serialization;
using UnityEngine;

/// <summary>
/// Lets BinaryFormatter write Quaternion, which is not serializable itself, as its x, y, z and w.
/// </summary>
public sealed class QuaternionSerializationSurrogate : ISerializationSurrogate
{
	public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
	{
		Quaternion quaternion = (Quaternion)obj;
		info.AddValue("x", quaternion.x);
		info.AddValue("y", quaternion.y);
		info.AddValue("z", quaternion.z);
		info.AddValue("w", quaternion.w);
	}

	public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
	{
		return new Quaternion(info.GetSingle("x"), info.GetSingle("y"), info.GetSingle("z"), info.GetSingle("w"));
	}
}
