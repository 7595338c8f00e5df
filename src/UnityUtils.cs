/*
 * Static helpers for quality-level checks, rectangle arithmetic, Base64 and hex colour conversion,
 * value remapping and tolerance comparisons. Each method is self-contained; map builds on
 * getPercentBetween, and HexToColor builds on HexToInt.
 */
using System;
using System.Text;
using UnityEngine;

public static class UnityUtils
{
	public const float DEFAULT_CLOSE_DISTANCE = 0.0001f;

	public static bool checkQualityLevelMoreOrEqual(string levelName)
	{
		// An unknown name logs an error but still compares with index -1, so MoreOrEqual returns
		// true and LessOrEqual returns false for every current level.
		int levelIndex = Array.IndexOf(QualitySettings.names, levelName);
		if (levelIndex == -1)
		{
			Debug.LogError("Quality level doesn't exist!");
		}
		int qualityLevel = QualitySettings.GetQualityLevel();
		return levelIndex <= qualityLevel;
	}

	public static bool checkQualityLevelLessOrEqual(string levelName)
	{
		int levelIndex = Array.IndexOf(QualitySettings.names, levelName);
		if (levelIndex == -1)
		{
			Debug.LogError("Quality level doesn't exist!");
		}
		int qualityLevel = QualitySettings.GetQualityLevel();
		return levelIndex >= qualityLevel;
	}

	public static Material createMaterial(Shader shader)
	{
		// HideAndDontSave keeps the material out of the hierarchy and out of automatic unloading,
		// so the caller must destroy it.
		return new Material(shader)
		{
			hideFlags = HideFlags.HideAndDontSave
		};
	}

	public static void BroadcastAll(string methodName, object message)
	{
		foreach (GameObject gameObject in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
		{
			// Only root objects receive the broadcast, because BroadcastMessage already walks all
			// of their children; DontRequireReceiver stops objects without the method from raising
			// errors.
			if (gameObject && gameObject.transform.parent == null)
			{
				gameObject.BroadcastMessage(methodName, message, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public static Rect LerpRect(Rect a, Rect b, float ratio)
	{
		return new Rect(Mathf.Lerp(a.x, b.x, ratio), Mathf.Lerp(a.y, b.y, ratio), Mathf.Lerp(a.width, b.width, ratio), Mathf.Lerp(a.height, b.height, ratio));
	}

	public static Rect scaleRect(Rect rect, float scale)
	{
		// The centre is kept: for (0,0,100,50) and scale 0.5 the result is (25,12.5,50,25).
		return new Rect(rect.x + rect.width * (1f - scale) * 0.5f, rect.y + rect.height * (1f - scale) * 0.5f, rect.width * scale, rect.height * scale);
	}

	public static Rect expandRect(Rect rect, float extentX, float extentY)
	{
		return new Rect(rect.x - extentX, rect.y - extentY, rect.width + extentX * 2f, rect.height + extentY * 2f);
	}

	public static Rect moveRect(Rect rect, float offsetX, float offsetY)
	{
		return new Rect(rect.x + offsetX, rect.y + offsetY, rect.width, rect.height);
	}

	public static Rect sizeRect(Rect rect, float offsetWidth, float offsetHeight)
	{
		return new Rect(rect.x, rect.y, rect.width + offsetWidth, rect.height + offsetHeight);
	}

	public static Rect transformRect(Rect rect, Matrix4x4 transform)
	{
		// The corner gets the matrix translation, while the size is transformed as a direction
		// without translation; the z components are dropped.
		return new Rect(transform.MultiplyPoint3x4(rect.min), transform.MultiplyVector(rect.size));
	}

	public static Vector3 vectorAbs(Vector3 vector)
	{
		return new Vector3(Mathf.Abs(vector.x), Mathf.Abs(vector.y), Mathf.Abs(vector.z));
	}

	public static string Base64Encode(string plainText)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(plainText);
		return Convert.ToBase64String(bytes);
	}

	public static string Base64Decode(string base64EncodedData)
	{
		byte[] bytes = Convert.FromBase64String(base64EncodedData);
		return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
	}

	public static string Base64SeumEncode(string plainText)
	{
		// Only '/' is swapped for '-'; '+' and '=' padding stay, and Base64SeumDecode reverses the
		// swap before decoding.
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText)).Replace("/", "-");
	}

	public static string Base64SeumDecode(string base64EncodedData)
	{
		byte[] bytes = Convert.FromBase64String(base64EncodedData.Replace("-", "/"));
		return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
	}

	public static string ColorToHex(Color32 color)
	{
		return "#" + color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2");
	}

	public static string ColorAlphaToHex(Color32 color)
	{
		return "#" + color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2") + color.a.ToString("X2");
	}

	public static Color32 HexToColor(string hex)
	{
		// Characters 1 to 6 are read, so a leading character such as '#' is expected and the
		// string needs at least seven characters. For "#FF8000": r = 15 + 15*16 = 255, g = 0 +
		// 8*16 = 128, b = 0; alpha is always 255.
		byte r = (byte)(HexToInt(hex[2]) + HexToInt(hex[1]) * 16);
		byte g = (byte)(HexToInt(hex[4]) + HexToInt(hex[3]) * 16);
		byte b = (byte)(HexToInt(hex[6]) + HexToInt(hex[5]) * 16);
		return new Color32(r, g, b, byte.MaxValue);
	}

	public static float getPercentBetween(float point, float min, float max)
	{
		// When min equals max the float division gives infinity or NaN instead of throwing.
		return (point - min) / (max - min);
	}

	public static float map(float fromSource, float toSource, float fromTarget, float toTarget, float point)
	{
		// Worked example: map(0, 10, 100, 200, 5) gives 0.5 * 100 + 100 = 150; points outside the
		// source range extrapolate without clamping.
		return getPercentBetween(point, fromSource, toSource) * (toTarget - fromTarget) + fromTarget;
	}

	public static bool isClose(Color a, Color b)
	{
		// Alpha is ignored, and each channel must differ by less than 0.0001.
		return isClose(a.r, b.r) && isClose(a.g, b.g) && isClose(a.b, b.b);
	}

	public static bool isClose(Quaternion a, Quaternion b)
	{
		return Quaternion.Angle(a, b) < 0.0001f;
	}

	public static bool isClose(Vector3 a, Vector3 b, bool useY = true, float distance = 0.0001f)
	{
		// With useY false only x and z are compared, which gives a check in the horizontal plane.
		if (isClose(a.x, b.x, distance) && (useY ? isClose(a.y, b.y, distance) : true))
		{
			return isClose(a.z, b.z, distance);
		}
		return false;
	}

	public static bool isClose(float a, float b, float distance = 0.0001f)
	{
		return Mathf.Abs(a - b) < distance;
	}

	public static void drawTitle(string title, TextAnchor alignment = TextAnchor.MiddleCenter)
	{
		GUILayout.Space(10f);
		GUILayout.Label(title, new GUIStyle(GUI.skin.label)
		{
			alignment = alignment,
			richText = true
		});
		GUILayout.Space(10f);
	}

	public static Rect add(Rect a, Rect b)
	{
		return new Rect(a.x + b.x, a.y + b.y, a.width + b.width, a.height + b.height);
	}

	/// <summary>
	/// Any character that is not a hex digit maps to 0, so malformed input yields a colour instead
	/// of an error.
	/// </summary>
	private static int HexToInt(char hexChar)
	{
		switch (char.ToLower(hexChar))
		{
		case '0':
			return 0;
		case '1':
			return 1;
		case '2':
			return 2;
		case '3':
			return 3;
		case '4':
			return 4;
		case '5':
			return 5;
		case '6':
			return 6;
		case '7':
			return 7;
		case '8':
			return 8;
		case '9':
			return 9;
		case 'a':
			return 10;
		case 'b':
			return 11;
		case 'c':
			return 12;
		case 'd':
			return 13;
		case 'e':
			return 14;
		case 'f':
			return 15;
		default:
			return 0;
		}
	}

	private static int breakpoint()
	{
		int zero = 0;
		return 0 / zero;
	}
}
