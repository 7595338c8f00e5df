/*
 * Plays a paged comic-strip cutscene in which each page is a GameObject driven by an
 * AfterEffectAnimation, and each slide on a page begins at a frame of that animation. Every Update
 * compares the page's current frame with each slide cue, firing each sound or one-liner once and
 * recording it in the played lists. When the animation reaches its last frame, the next page is
 * shown, and the played lists are cleared so that page's cues can fire. After the last page, or
 * after Tab is held for over a second, finish stops the audio and loads a scene chosen from the
 * active scene name and the static returnTo.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Strip : MonoBehaviour {

    public AudioManager.Sound backgroundTrack;
    public Font font;

    public Page[] pages;
    public int startingPageIndex;

    private const int DIRECTION_NONE = 0;
    private const int DIRECTION_FORWARD = +1;
    private const int DIRECTION_BACKWARD = -1;

    private int pageIndex;
    private List<SlideSound> playedSounds;
    private List<SlideOneLiner> playedOneLiners;
    private float skipHoldTime;
    private const float LONG_HOLD_TIME = 1.0f; // Second
    private int frameCount = 0; //helps make sure that the game has initialized before starting the transition

    public const int RETURN_TO_LEVEL_SELECTOR = 1;
    public const int RETURN_TO_MENU_BONUS = 2;
    /// <summary>
    /// Static, so it must be set before this scene loads; finish loads a scene only when this
    /// equals one of the two constants above.
    /// </summary>
    public static int returnTo;

    void Start() {
        SeumUI.init();
        StripPsd.init();
        Time.timeScale = 1.0f;

        Game.commonInit();
        adjustCamera();

        playedSounds = new List<SlideSound>();
        playedOneLiners = new List<SlideOneLiner>();
        pageIndex = startingPageIndex;
        // Only the starting page is left active; switchPage later toggles pages in pairs to keep
        // exactly one visible.
        for (var i = 0; i < pages.Length; i++) {
            pages[i].root.SetActive(i == startingPageIndex);
        }

        if (OneLiners.instance != null) {
            OneLiners.changeState(OneLiners.State.STRIP);
        }

        currentPageAnimation.GoToAndPlay(0);

        AudioManager.playClean2DSound(backgroundTrack);

        if (GameSettings.settings.hellium) {
            SeumSteam.saveAchievement("Hellium");
        }
    }

    void Update() {

        adjustCamera();

        // Post-increment means the intro transition starts on the fourth Update, when frameCount
        // reads 3 before being bumped, and it never starts again.
        if (frameCount++ == 3) { //helps sync up with the animation
            SimpleTransition.startIntro();
        }

        // The comparison is strict, so a cue with startFrame 0 fires once the frame reaches 1.
        // Start frames are page-animation frames, not offsets within the slide.
        for (var i = 0; i < currentSlide.sounds.Length; i++) {
            var gameSlideSound = currentSlide.sounds[i];

            // IndexOf on a struct compares field values, so two cues with the same sound and frame
            // count as one and only the first plays.
            if (currentFrame > gameSlideSound.startFrame && !wasSoundPlayed(gameSlideSound)) {
                playedSounds.Add(gameSlideSound);
                AudioManager.playClean2DSound(gameSlideSound.sound);
            }
        }

        for (var i = 0; i < currentSlide.oneLiners.Length; i++) {
            var gameSlideOneLiner = currentSlide.oneLiners[i];

            if (currentFrame > gameSlideOneLiner.startFrame && !wasOneLinerPlayed(gameSlideOneLiner)) {
                playedOneLiners.Add(gameSlideOneLiner);
                OneLiners.speak(gameSlideOneLiner.oneLiner, true);
            }
        }

        // On the last page, switchPage calls finish instead of changing page.
        if (currentFrame >= currentPageAnimation.lastFrame) {
            switchPage(DIRECTION_FORWARD);
        }

        // Holding Tab accumulates real frame time, and any frame without Tab resets it. At 60 fps,
        // about 61 held frames exceed the one-second limit.
        if (Input.GetKey(KeyCode.Tab)) {
            skipHoldTime += Time.deltaTime;
        } else {
            skipHoldTime = 0;
        }
        if (skipHoldTime > LONG_HOLD_TIME) {
            finish();
        }
    }

    void OnGUI() {
        SeumUI.recalculateMatrices();
        SeumUI.initFont(font);

        // Time.time counts from application start, not scene load, so a strip loaded later shows
        // the hint immediately.
        if (Time.time > 3.1) {
            // After 3 seconds, show the 'skip' hint on the bottom-left corner
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
            // The alpha pulses between 0.3 and 0.4. While the button is held, it is tripled and
            // clamped: 0.3 becomes 0.9, and 0.4 becomes 1.2, which is clamped to 1.0.
            var targetAlpha = Mathf.Abs(Mathf.Sin(Time.time)) * 0.1f + 0.3f;
            // Alpha hint is very faint for most time, and brightens while the player holds the button
            if (Rewired.ReInput.players.GetPlayer(0).GetButton(RewiredActions.ShowScores)) {
                targetAlpha = Mathf.Clamp01(targetAlpha * 3);
            }
            Color shadowColor = new Color(0, 0, 0, targetAlpha);
            Color textColor = new Color(1, 1, 1, targetAlpha);

            SeumUI.label(StripPsd.skipText_area_rect, Strings.UI.skip, 24, TextAnchor.MiddleCenter, UnityUtils.ColorAlphaToHex(textColor),
                UnityUtils.ColorAlphaToHex(shadowColor));
            SeumUI.unstashMatrix();
        }
        OneLiners.drawSubtitles();
        SimpleTransition.draw();
    }

    void adjustCamera() {

        // The aspect is expressed relative to 16:9. For 1024x768 it is 0.75, so the view is
        // letterboxed to height 0.75 at y 0.125. For 2560x1080 it is about 1.333, so width becomes
        // 0.75 at x 0.125 (pillarbox).
        float aspect = (float)Screen.width / Screen.height / (16.0f / 9.0f);

        Camera cam = GetComponent<Camera>();
        if (aspect < 1) {
            Rect rect = cam.rect;

            rect.width = 1;
            rect.height = aspect;
            rect.x = 0;
            rect.y = (1 - aspect) / 2;

            cam.rect = rect;
        } else {
            var moddedAspect = 1.0f / aspect;
            Rect rect = cam.rect;

            rect.width = moddedAspect;
            rect.height = 1;
            rect.x = (1 - moddedAspect) / 2;
            rect.y = 0;

            cam.rect = rect;
        }
    }

    void switchSlide(int direction) {
        int normalizedDirection = normalizeDirection(direction);
        if (normalizedDirection == DIRECTION_NONE) {
            return;
        }
        // Marking every cue of the slide being left as played keeps Update from re-firing them
        // after the jump, and any of its sounds still playing are stopped.
        foreach (SlideSound soundInfo in currentSlide.sounds) {
            playedSounds.Add(soundInfo);
            AudioManager.stop2DSound(soundInfo.sound);
        }
        foreach (SlideOneLiner oneLinerInfo in currentSlide.oneLiners) {
            playedOneLiners.Add(oneLinerInfo);
        }

        OneLiners.stopSpeaking();
        var nextSlideIndex = currentSlideIndex + normalizedDirection;
        if (nextSlideIndex >= 0 && nextSlideIndex < currentPage.slides.Length) {
            var nextSlideFrame = currentPage.slides[nextSlideIndex].beginFrame;
            if (currentPageAnimation.isPlaying) {
                currentPageAnimation.GoToAndPlay(nextSlideFrame);
            } else {
                currentPageAnimation.GoToAndStop(nextSlideFrame);
            }
        } else {
            // The out-of-range slide index is passed as a direction, so -1 means the previous page
            // and slides.Length means the next page.
            switchPage(nextSlideIndex);
        }
    }

    void switchPage(int direction) {
        int normalizedDirection = normalizeDirection(direction);
        if (normalizedDirection == DIRECTION_NONE) {
            return;
        }
        // The index is clamped at 0, so going back from page 0 restarts page 0 from frame 0 rather
        // than going to its last slide.
        var nextPageIndex = Mathf.Max(0, pageIndex + normalizedDirection);
        if (nextPageIndex < pages.Length) {
            // Playing state must be read before pageIndex changes, because currentPageAnimation
            // always follows pageIndex.
            var wasPlaying = currentPageAnimation.isPlaying;
            var goingBackwards = nextPageIndex < pageIndex;
            pages[pageIndex].root.SetActive(false);
            pageIndex = nextPageIndex;
            pages[pageIndex].root.SetActive(true);

            var frameToGo = 0;
            if (goingBackwards) {
                // Going backwards lands on the start of the previous page's last slide, not on its
                // first frame.
                frameToGo = currentPage.slides[currentPage.slides.Length - 1].beginFrame;
            }

            if (wasPlaying) {
                currentPageAnimation.GoToAndPlay(frameToGo);
            } else {
                currentPageAnimation.GoToAndStop(frameToGo);
            }
            playedSounds.Clear();
            playedOneLiners.Clear();
        } else {
            finish();
        }
    }

    void finish() {
        AudioManager.stop2DSound(backgroundTrack);
        for (int i = 0; i < currentSlide.sounds.Length; i++) {
            AudioManager.stop2DSound(currentSlide.sounds[i].sound);
        }
        OneLiners.stopSpeaking();
        // If the active scene matches none of these names, audio stops but no scene is loaded.
        if (SceneManager.GetActiveScene().name == "StripIntro") {
            if (returnTo == RETURN_TO_LEVEL_SELECTOR) {
                SceneManager.LoadScene("LevelSelector");
            }
            if (returnTo == RETURN_TO_MENU_BONUS) {
                SceneManager.LoadScene("MainMenu");
            }
        } else if (SceneManager.GetActiveScene().name == "StripOutro1") {
            if (returnTo == RETURN_TO_LEVEL_SELECTOR) {
                // Before the Game scene is loaded, its wake-up state is set to finish a level,
                // with lastLevel set first.
                Game.startedFrom = StartedFrom.DEFAULT;
                GameManager.wakeUpState = GameManager.GameplayState.FINISH_LEVEL;
                Accounts.current.lastLevel = 136;
                SceneManager.LoadScene("Game");
            }
            if (returnTo == RETURN_TO_MENU_BONUS) {
                SceneManager.LoadScene("MainMenu");
            }
        } else if (SceneManager.GetActiveScene().name == "StripOutro2") {
            if (returnTo == RETURN_TO_LEVEL_SELECTOR) {
                Game.startedFrom = StartedFrom.DEFAULT;
                GameManager.wakeUpState = GameManager.GameplayState.FINISH_LEVEL;
                Accounts.current.lastLevel = 137;
                SceneManager.LoadScene("Game");
            }
            if (returnTo == RETURN_TO_MENU_BONUS) {
                SceneManager.LoadScene("MainMenu");
            }
        }
    }

    int normalizeDirection(int direction) {
        if (direction > 0) {
            return DIRECTION_FORWARD;
        } else if (direction < 0) {
            return DIRECTION_BACKWARD;
        } else {
            return DIRECTION_NONE;
        }
    }

    bool wasSoundPlayed(SlideSound sound) {
        return playedSounds.IndexOf(sound) != -1;
    }

    bool wasOneLinerPlayed(SlideOneLiner oneLiner) {
        return playedOneLiners.IndexOf(oneLiner) != -1;
    }

    Page currentPage {
        get {
            return pages[pageIndex];
        }
    }

    /// <summary>
    /// GetComponent runs on every access; Update reads this several times per frame through
    /// currentFrame.
    /// </summary>
    AfterEffectAnimation currentPageAnimation {
        get {
            return currentPage.root.GetComponent<AfterEffectAnimation>();
        }
    }

    int currentFrame {
        get {
            return currentPageAnimation.currentFrame;
        }
    }

    int currentSlideIndex {
        get {
            // Scans from the last slide down and returns the first slide whose beginFrame is at or
            // before the current frame. With beginFrames 0, 40, 90 and frame 55, it returns 1. If
            // the frame precedes every slide, or the page has no slides, it returns -1.
            var slideIndex = currentPage.slides.Length - 1;
            for (; slideIndex >= 0; slideIndex--) {
                var slide = currentPage.slides[slideIndex];
                if (currentFrame >= slide.beginFrame) {
                    break;
                }
            }
            return slideIndex;
        }
    }

    Slide currentSlide {
        get {
            // This indexes with currentSlideIndex directly, so a result of -1 makes this access
            // throw.
            return currentPage.slides[currentSlideIndex];
        }
    }

    [System.Serializable]
    public struct Page {
        public GameObject root;
        public Slide[] slides;
    }

    [System.Serializable]
    public struct Slide {
        public int beginFrame;
        public SlideSound[] sounds;
        public SlideOneLiner[] oneLiners;
    }

    [System.Serializable]
    public struct SlideOneLiner {
        public OneLiners.OneLiner oneLiner;
        public int startFrame;
    }

    [System.Serializable]
    public struct SlideSound {
        public AudioManager.Sound sound;
        public int startFrame;
    }
}
