using UnityEngine;

/// <summary>
/// Animates LevelTransitionPsd's two screen halves with After Effects data from the Resources text
/// asset LevelTransitionPsdAnimation: an animation per UIDirection, named In and Out, with a
/// layer per half (screenTop, screenBottom) holding its offset from the layout, rotation, scale
/// and alpha. In starts with the halves closed and ends open; Out ends closed.
/// </summary>
public static class LevelTransitionPsdAnimation
{
	static bool inited = false;
	static AnimationAE[] animations = new AnimationAE[0];
	static AnimationAEProperty screenTop = AfterEffectsAnimation.simpleProperty(0f, 0f);
	static AnimationAEProperty screenBottom = AfterEffectsAnimation.simpleProperty(0f, 0f);

	public static void init()
	{
		if (inited)
		{
			return;
		}
		inited = true;
		animations = AfterEffectsAnimation.loadFromResource("LevelTransitionPsdAnimation") ?? new AnimationAE[0];
	}

	/// <summary>
	/// 0 when the data has no such animation.
	/// </summary>
	public static float duration(UIDirection direction)
	{
		int index = AfterEffectsAnimation.animationIndexByName(direction.ToString(), animations);
		return index < 0 ? 0f : animations[index].duration;
	}

	/// <summary>
	/// Samples both halves at time. Past the end they keep the last frame, or start over when
	/// looping. Without data they stay closed.
	/// </summary>
	public static void doFrame(UIDirection direction, float time, bool loop)
	{
		screenTop = AfterEffectsAnimation.simpleProperty(0f, 0f);
		screenBottom = AfterEffectsAnimation.simpleProperty(0f, 0f);
		int index = AfterEffectsAnimation.animationIndexByName(direction.ToString(), animations);
		if (index < 0)
		{
			return;
		}

		AnimationAE animation = animations[index];
		time = loop ? Mathf.Repeat(time, animation.duration) : Mathf.Clamp(time, 0f, animation.duration);
		foreach (AnimationAELayer layer in animation.layers)
		{
			AnimationAEProperty sample;
			if (!AfterEffectsAnimation.sampleProperty(animation, layer, time, out sample))
			{
				// A layer outside its time range is hidden.
				sample = AfterEffectsAnimation.simpleProperty(0f, 0f);
				sample.alpha = 0f;
			}
			if (layer.name == "screenTop")
			{
				screenTop = sample;
			}
			else if (layer.name == "screenBottom")
			{
				screenBottom = sample;
			}
		}
	}

	public static void animated_screenTop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Rect rect = new Rect(LevelTransitionPsd.screenTop_x + offsetX, LevelTransitionPsd.screenTop_y + offsetY, LevelTransitionPsd.screenTop_width, LevelTransitionPsd.screenTop_height);
		drawAnimated(LevelTransitionPsd.screenTop, rect, screenTop, alpha, r, g, b);
	}

	public static void animated_screenBottom(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Rect rect = new Rect(LevelTransitionPsd.screenBottom_x + offsetX, LevelTransitionPsd.screenBottom_y + offsetY, LevelTransitionPsd.screenBottom_width, LevelTransitionPsd.screenBottom_height);
		drawAnimated(LevelTransitionPsd.screenBottom, rect, screenBottom, alpha, r, g, b);
	}

	/// <summary>
	/// Rotation and scale turn around the rect's centre.
	/// </summary>
	static void drawAnimated(Texture texture, Rect rect, AnimationAEProperty sample, float alpha, float r, float g, float b)
	{
		rect.x += sample.x;
		rect.y += sample.y;
		Hud.draw(texture, rect, sample.rotation, sample.scaleX, sample.scaleY, rect.width * 0.5f, rect.height * 0.5f, r, g, b, alpha * sample.alpha);
	}
}
