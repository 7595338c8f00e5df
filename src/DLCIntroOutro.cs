/*
 * Runs a scene that plays a video clip and then hands off to level selection. Update counts frames
 * to start a screen transition shortly after load. It ends the scene when the video reaches its
 * last frame or when Tab is held for more than one second. For one named clip, it fires subtitle
 * groups once each at fixed video frames. OnGUI draws a pulsing skip prompt once the video passes
 * three seconds, then the subtitles and the transition.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using static Strings;
using static UnityUtils;

public class DLCIntroOutro : MonoBehaviour
{
  public VideoPlayer player;

  public Font font;

  /// <summary>
  /// Seconds that Tab has been held down; any frame without Tab resets it to zero, so the hold must
  /// be continuous.
  /// </summary>
  private float skipHoldTime;

  private const float LONG_HOLD_TIME = 1.0f;

  private int frameCount;

  public static bool simpleTransitionIntroStarted = true;

  private bool spokenFirstLine;

  private bool spokenSecondLine;

  private bool spokenThirdLine;

  private bool spokenFourthLine;

  private void Start()
  {
    DLCIntroOutro.simpleTransitionIntroStarted = false;
    SeumUI.init();
    StripPsd.init();
    Game.commonInit();
    Time.timeScale = 1f;
    this.spokenFirstLine = false;
    this.spokenSecondLine = false;
    this.spokenThirdLine = false;
    this.spokenFourthLine = false;
  }

  private void Update()
  {
    // The post-increment compares the old count, so the transition starts on the fourth Update
    // call (counts 0, 1, 2, 3) and only once.
    if (this.frameCount++ == 3)
    {
      SimpleTransition.startIntro(null);
      DLCIntroOutro.simpleTransitionIntroStarted = true;
    }

    // Reaching the last frame ends the intro and opens level selection.
    if (this.player.frameCount > 0UL && this.player.frame >= (long)this.player.frameCount - 1L)
    {
      this.finish();
    }

    if (Input.GetKey(KeyCode.Tab))
    {
      this.skipHoldTime += Time.deltaTime;
    }
    else
    {
      this.skipHoldTime = 0f;
    }

    if (this.skipHoldTime > 1f)
    {
      this.finish();
    }

    if (this.player.clip.name == "DLCIntroFinalYoutube")
    {
      // Using >= rather than == still fires the group if playback jumps past the exact frame; the
      // flag stops it from repeating.
      if (this.player.frame >= 165L && !this.spokenFirstLine)
      {
        OneLiners.playSubtitles(new OneLiners.Subtitle[]
        {
          this.newSubtitle("nothingBetterThanAGoodBeer1", .7f),
          this.newSubtitle("nothingBetterThanAGoodBeer2", 1.5f)
        });
        this.spokenFirstLine = true;
      }

      if (this.player.frame >= 564L && !this.spokenSecondLine)
      {
        OneLiners.playSubtitles(new OneLiners.Subtitle[]
        {
          this.newSubtitle("whatTheHell", 1f)
        });
        this.spokenSecondLine = true;
      }

      if (this.player.frame >= 1327L && !this.spokenThirdLine)
      {
        OneLiners.playSubtitles(new OneLiners.Subtitle[]
        {
          this.newSubtitle("leaveMyBeer1", 2f),
          this.newSubtitle("leaveMyBeer2", 1.5f)
        });
        this.spokenThirdLine = true;
      }

      if (this.player.frame >= 1642L && !this.spokenFourthLine)
      {
        OneLiners.playSubtitles(new OneLiners.Subtitle[]
        {
          this.newSubtitle("liftoff1", .5f),
          this.newSubtitle("liftoff2", .5f),
          this.newSubtitle("liftoff3", .5f),
          this.newSubtitle("liftoff4", 1.5f),
        });
        this.spokenFourthLine = true;
      }
    }
  }

  private OneLiners.Subtitle newSubtitle(string name, float duration)
  {
    var subtitle = new OneLiners.Subtitle();
    subtitle.name = name;
    subtitle.duration = duration;
    return subtitle;
  }

  private void OnGUI()
  {
    SeumUI.recalculateMatrices();
    SeumUI.initFont(this.font);
    float fadeoutSkipTime = 3f;
    // Three seconds expressed in frames, so a 30 fps clip gives 90.
    float requiredFrame = this.player.frameRate * fadeoutSkipTime;

    if (this.player.frame > requiredFrame)
    {
      // The replaced matrix is restored by unstashMatrix after the label, so later drawing uses
      // the original matrix.
      SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);

      // Pulses between 0.3 and 0.4; holding Tab triples it to between 0.9 and 1.2, which is then
      // clamped to 1.
      float alpha = Mathf.Abs(Mathf.Sin(Time.time)) * .1f + .3f;
      if (Input.GetKey(KeyCode.Tab))
      {
        alpha = Mathf.Clamp01(alpha * 3f);
      }

      Color textColor = new Color(0f, 0f, 0f, alpha);
      Color shadowColor = new Color(1f, 1f, 1f, alpha);
      SeumUI.label(StripPsd.skipText_area_rect, Strings.UI.skip, 24, 
        TextAnchor.MiddleCenter, ColorAlphaToHex(shadowColor), ColorAlphaToHex(textColor), false, "");
      SeumUI.unstashMatrix();
    }

    OneLiners.drawSubtitlesDLCIntro();
    SimpleTransition.draw();
  }

  private void finish()
  {
    LevelSelector.selectorDlc = 0;
    SceneManager.LoadScene("LevelSelector");
  }
}
