/*
 * Once start is called, shows the mesh and grows it from 0.1 to 3 times scale over 0.2 seconds,
 * then destroys the object.
 */
using UnityEngine;

public class Blast : MonoBehaviour
{
	float startTimestamp = -1;
	MeshRenderer meshRenderer;

	void Awake ()
	{
		meshRenderer = GetComponent<MeshRenderer>();
	}

	void Update () {
		if (startTimestamp >= 0)
		{
			float time = Time.time - startTimestamp;

			const float delay = 0.2f;
			transform.localScale = Vector3.one * Mathf.Lerp(0.1f, 3, time/delay);

			if (time > delay)
				Destroy(gameObject);
		}
	}

	public void start()
	{
		meshRenderer.enabled = true;
		startTimestamp = Time.time;
	}
}
