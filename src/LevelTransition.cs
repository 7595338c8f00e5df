/*
 * Plays a screen-covering level transition from three static fields: startIntro and startOutro set
 * a direction and a timestamp, and draw plays the matching in or out animation from elapsed
 * unscaled time during the GUI repaint pass. When the intro's duration passes, draw resets the
 * state to NONE on its own. The outro keeps being drawn until another call changes the direction.
 */
using UnityEngine;

public static class LevelTransition
{

    public static void init()
    {
        LevelTransitionPsd.init();
        LevelTransitionPsdAnimation.init();
    }
    public static void draw()
    {

        // Only the repaint event draws, so layout and input events neither render nor advance the
        // timestamp and direction state.
        if (Event.current.type != EventType.Repaint)
        {
            return;
        }

        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);

        // Until the delayed intro reaches its frame, each repaint pushes the timestamp to now,
        // which keeps animTime at zero; with the default delay of one, the clock starts on the
        // next frame.
        if (startIntroSignalMinFrame != -1)
        {
            levelTransitionTimestamp = Time.unscaledTime;
            if (Time.frameCount >= startIntroSignalMinFrame)
                startIntroSignalMinFrame = -1;
        }

        float animTime = Time.unscaledTime - levelTransitionTimestamp;

        UIDirection animType = levelTransitionDirection == Transition.INTRO ? UIDirection.In : UIDirection.Out;
        float animDuration = LevelTransitionPsdAnimation.duration(animType);

        // An outro keeps being drawn past its duration until the direction changes, while an intro
        // stops drawing once its time is up.
        if (animTime < animDuration || levelTransitionDirection == Transition.OUTRO)
        {
            LevelTransitionPsdAnimation.doFrame(animType, animTime, false);

            LevelTransitionPsdAnimation.animated_screenTop(0, 52, 1, 1, 1, 1);
            LevelTransitionPsdAnimation.animated_screenBottom(0, 0, 1, 1, 1, 1);

            LevelTransitionPsd.draw_topOverlay(0, 0, 1, 1, 1, 1);
            LevelTransitionPsd.draw_bottomOverlay(0, 0, 1, 1, 1, 1);
        }
        else
        {
            // A timestamp of -1 makes inProgress report false.
            levelTransitionTimestamp = -1;
            levelTransitionDirection = Transition.NONE;
        }

        SeumUI.unstashMatrix();
    }

    public static void startIntro(int delayFrames = 1)
    {
        startIntroSignalMinFrame = Time.frameCount + delayFrames;
        levelTransitionTimestamp = Time.unscaledTime;
        levelTransitionDirection = Transition.INTRO;
    }
    /// <summary>
    /// The sound is skipped when the previous start was under 0.01 s ago, so back-to-back calls
    /// play it once; at startup the timestamp is -1, so the first call plays it.
    /// </summary>
    public static void startOutro(bool playSound = true)
    {
        if (playSound && Time.unscaledTime - levelTransitionTimestamp > 0.01f)
            AudioManager.play2DSound(AudioManager.soundsUI.changeLevelAnimation);
        levelTransitionTimestamp = Time.unscaledTime;
        levelTransitionDirection = Transition.OUTRO;
    }

    /// <summary>
    /// With a timestamp of -1, draw computes animTime as the current time plus one; once that
    /// exceeds the intro duration, the next repaint clears the state without drawing.
    /// </summary>
    public static void forceOpen()
    {
        levelTransitionTimestamp = -1;
        levelTransitionDirection = Transition.INTRO;
    }

    static float levelTransitionTimestamp = -1;
    enum Transition
    {
        NONE, INTRO, OUTRO
    }
    static Transition levelTransitionDirection = Transition.NONE;
    static int startIntroSignalMinFrame = -1;

    /// <summary>
    /// In the NONE state, this compares against the out duration, because any direction other than
    /// INTRO maps to Out.
    /// </summary>
    public static bool transitionEnded()
    {
        float animDuration = LevelTransitionPsdAnimation.duration(levelTransitionDirection == Transition.INTRO ? UIDirection.In : UIDirection.Out);
        return (Time.unscaledTime - levelTransitionTimestamp > animDuration);
    }

    public static bool inProgress()
    {
        return (levelTransitionTimestamp != -1);
    }
}
