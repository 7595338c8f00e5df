/*
 * Holds a message id on an object; -1 is the default.
 */
using UnityEngine;

public class SensorMessage : MonoBehaviour
{
	public int messageId = -1;
}
