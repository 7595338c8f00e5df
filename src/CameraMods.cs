/*
 * While the game's mirror mode is on, flips the projection horizontally. It also inverts culling
 * for this camera's render because mirroring reverses triangle winding. Culling is reset after
 * rendering, and initCameraMods must supply the game first.
 */
using Rewired;
using UnityEngine;

public class CameraMods : MonoBehaviour
{
	Game game;
	Camera thisCamera;

	public void initCameraMods(Game game)
	{
		this.game = game;
		thisCamera = GetComponent<Camera>();
	}

	void OnPreRender()
	{
		if (game.mirrorCameraEnabled)
		{
			var m = game.initialCameraMatrix * Matrix4x4.Scale(new Vector3(-1f, 1f, 1f));
			thisCamera.projectionMatrix = m;
		}

		GL.invertCulling = game.mirrorCameraEnabled;
	}

	void OnPostRender()
	{
		GL.invertCulling = false;
	}
}
