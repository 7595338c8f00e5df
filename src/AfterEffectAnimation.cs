using UnityEngine;

/// <summary>
/// Plays one animation of After Effects data (parsed and sampled by AfterEffectsAnimation) frame
/// by frame on this object's children: each layer moves, turns and scales the child of the same
/// name, and hides it outside the layer's time range or at zero alpha.
/// </summary>
public class AfterEffectAnimation : MonoBehaviour
{
	/// <summary>
	/// Resources text asset with the exported animations.
	/// </summary>
	public string dataPath = "";
	/// <summary>
	/// Animation of the file to play; empty plays the first.
	/// </summary>
	public string animationName = "";
	public AEWrapMode wrapMode = AEWrapMode.Once;
	/// <summary>
	/// Layer positions are in pixels, y down; children move in units, y up.
	/// </summary>
	public float pixelsPerUnit = 100f;

	bool loaded = false;
	bool hasAnimation = false;
	AnimationAE animationData;
	Transform[] layerTargets;
	float time = 0f;
	bool playing = false;

	public bool isPlaying
	{
		get { return playing; }
	}

	public int currentFrame
	{
		get
		{
			load();
			return hasAnimation ? Mathf.Min(Mathf.FloorToInt(time / animationData.step + 0.001f), lastFrame) : 0;
		}
	}

	public int lastFrame
	{
		get
		{
			load();
			return hasAnimation ? Mathf.Max(0, Mathf.FloorToInt(animationData.duration / animationData.step + 0.5f) - 1) : 0;
		}
	}

	public void GoToAndPlay(int frame)
	{
		goTo(frame);
		playing = true;
	}

	public void GoToAndStop(int frame)
	{
		goTo(frame);
		playing = false;
	}

	void goTo(int frame)
	{
		load();
		time = hasAnimation ? Mathf.Clamp(frame, 0, lastFrame) * animationData.step : 0f;
		apply();
	}

	void Update()
	{
		if (!playing || !hasAnimation)
		{
			return;
		}

		time += Time.deltaTime;
		float end = lastFrame * animationData.step;
		if (time >= end)
		{
			if (wrapMode == AEWrapMode.Loop && end > 0f)
			{
				time = Mathf.Repeat(time, end);
			}
			else
			{
				// Holds the last frame and still counts as playing, so Strip plays the next page on.
				time = end;
			}
		}
		apply();
	}

	void load()
	{
		if (loaded)
		{
			return;
		}
		loaded = true;

		AnimationAE[] animations = dataPath != "" ? AfterEffectsAnimation.loadFromResource(dataPath) : null;
		if (animations == null || animations.Length == 0)
		{
			return;
		}
		int index = animationName != "" ? AfterEffectsAnimation.animationIndexByName(animationName, animations) : 0;
		if (index < 0 || animations[index].step <= 0f)
		{
			return;
		}

		animationData = animations[index];
		hasAnimation = true;
		layerTargets = new Transform[animationData.layers.Length];
		for (int i = 0; i < layerTargets.Length; i++)
		{
			layerTargets[i] = transform.Find(animationData.layers[i].name);
		}
	}

	void apply()
	{
		if (!hasAnimation)
		{
			return;
		}

		// Samples at the start of the current frame, so a frame shows the same pose however the
		// time within it falls.
		float frameTime = currentFrame * animationData.step;
		for (int i = 0; i < layerTargets.Length; i++)
		{
			Transform target = layerTargets[i];
			if (target == null)
			{
				continue;
			}

			AnimationAEProperty sample;
			bool visible = AfterEffectsAnimation.sampleProperty(animationData, animationData.layers[i], frameTime, out sample) && sample.alpha > 0f;
			if (target.gameObject.activeSelf != visible)
			{
				target.gameObject.SetActive(visible);
			}
			if (visible)
			{
				target.localPosition = new Vector3(sample.x / pixelsPerUnit, -sample.y / pixelsPerUnit, target.localPosition.z);
				target.localEulerAngles = new Vector3(0f, 0f, -sample.rotation);
				target.localScale = new Vector3(sample.scaleX, sample.scaleY, target.localScale.z);
			}
		}
	}
}
