/*
 * On Start, prints the curve's keys as C# Keyframe constructor text so they can be copied into
 * code. Update does nothing.
 */
using UnityEngine;

public class CurveEditor : MonoBehaviour
{
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 0.5f), new Keyframe(1, 1));

    
	void Start ()
	{
	    string a = "";
	    for (int i = 0; i < animationCurve.length; i++)
	    {
            a += string.Format("new Keyframe({0}f, {1}f, {2}f, {3}f),", 
                animationCurve.keys[i].time, 
                animationCurve.keys[i].value,
                animationCurve.keys[i].inTangent,
                animationCurve.keys[i].outTangent);
        }
        Debug.Log(a);
	}
	
	void Update () {
	    
	}
}
