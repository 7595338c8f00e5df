using UnityEngine;
using UnityEngine.SceneManagement;

public class ReloadGame : MonoBehaviour
{
	private void Update()
	{
		// Any key restarts the flow from the IxriLioSplash scene.
		if (Input.anyKeyDown)
		{
			SceneManager.LoadScene("IxriLioSplash");
		}
	}
}
