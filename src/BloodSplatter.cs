/*
 * Spawns a blood splash effect with a sound. Outside endless mode, and when decals are enabled, it
 * also places a random blood decal on the nearest surface. Each spawned instance destroys itself
 * once none of its particle systems is still playing.
 */
using System;
using UnityEngine;

public class BloodSplatter : MonoBehaviour
{
	public ParticleSystem[] gibs;

	void Start ()
	{
	}

	void Update ()
	{
		bool finished = true;
		foreach (var gib in gibs)
		{
			if (gib.isPlaying)
			{
				finished = false;
				break;
			}
		}

		// An empty gibs array counts as finished, so the object is destroyed on its first Update.
		if (finished)
			Destroy(gameObject);
	}


	public static void create(Vector3 position)
	{
		GameObject effectPrefab = (GameObject)Resources.Load("Props/BloodSplatter");
		var go = GameObject.Instantiate(effectPrefab);
		go.transform.position = position;

		if (Game.transientLevelContainer != null)
			go.transform.parent = Game.transientLevelContainer.transform;

		if (AudioManager.instance != null)
			AudioManager.playRandom2DSound(AudioManager.sounds2D.bloodSplash);

		position.y -= 1;

		// Candidates are colliders within 5 units of a point one unit below the splash. Those with
		// a DecalTarget whose names lack "Char" compete by their closest bounds point. A distance
		// of zero, meaning the point is inside the bounds, is skipped.
		Collider[] hitColliders = Physics.OverlapSphere(position, 5);

		Vector3 closestTarget = new Vector3(1000, 1000, 1000);
		for (int i=0; i<hitColliders.Length; i++)
		{
			if (hitColliders[i].GetComponent<DecalTarget>() != null  &&  !hitColliders[i].name.Contains("Char"))
			{
				Vector3 target = hitColliders[i].ClosestPointOnBounds(position);
				if (Vector3.Distance(position, closestTarget) > Vector3.Distance(position, target)  &&  Vector3.Distance(position, target) != 0)
					closestTarget = target;
			}
		}

		if (Game.isEndless() || DebugHud.decalsDisabled)
			return;

		// Add decal

		int random = UnityEngine.Random.Range(1, 5);
		// The integer Range excludes 5, so the material suffix is 1 to 4.
		var decalMaterial = (Material)Instantiate(Resources.Load("Decals/BloodSplatter" + random));

		Ray ray = new Ray(position, closestTarget - position);
		RaycastHit hit = new RaycastHit();
		if (Physics.Raycast(ray, out hit))
		{
			var rotation = Quaternion.LookRotation(-hit.normal, UnityEngine.Random.insideUnitSphere * UnityEngine.Random.Range(0, 360));
			GeometryDecal.spawnDecal(hit.point, rotation, Vector3.one * UnityEngine.Random.Range(3.2f, 3.9f), decalMaterial, Game.transientLevelContainer.transform);
		}
	}

}
