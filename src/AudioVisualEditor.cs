/*
 * Runs an in-editor tool that loads a soundtrack, draws its waveform as a full-song strip and a
 * zoomed strip, and lets the user place, remove and audition timed events of two types. Mouse
 * clicks and keys move two selector lines; getSelectedZoomSample turns the zoom selector into a
 * sample index that drives playback and event placement. OnPostRender recomputes the zoom window
 * from the song selector each frame, and that stored window is what later clicks, keys and buttons
 * read. Events are held in the static AudioVisualisations class, kept sorted by time and written
 * back to a bytes file after each change. A batch action also reduces every soundtrack to a fixed
 * number of averaged amplitude values and saves them for later playback visualisation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Rewired;
using System.Runtime.Serialization.Formatters.Binary;
using Unity.Services.RemoteConfig;
public class AudioVisualEditor : MonoBehaviour
{
    public static AudioVisualEditor shared;

    public AudioSource audioSource;
    public Material LinesMaterial;
    /// <summary>
    /// Copies of LinesMaterial tinted in Start: yellow for selectors and the playhead, green for
    /// already played waveform, red and blue for event types 1 and 2.
    /// </summary>
    private Material selectedLinesMaterial, playedSongMaterial, event1Material, event2Material;

    public float lastFrameAudioSourceTime;

    private AudioClip audioClip;
    /// <summary>
    /// Mono waveform of the loaded clip, one value per sample frame for a two-channel clip; every
    /// index, percentage and window below is measured against its length.
    /// </summary>
    private float[] songSamples;
    private int rectWidth;
    private float topMargin;

    /// <summary>
    /// Both rects start at x = 60, which is why the percentage helpers subtract 60 from a selector
    /// position.
    /// </summary>
    private Rect songRect;
    private Rect zoomRect;
    private float songSelectLineX;
    private float zoomSelectLineX;
    /// <summary>
    /// Sample range shown in the zoom strip, set by calculateZoomBorderSamples during rendering and
    /// read by every conversion from zoom selector to sample.
    /// </summary>
    private int zoomLeftSampleIndex, zoomRightSampleIndex;

    private int currentEventIndex;
    private float currentEventTime;
    private bool focusEventSong;
    /// <summary>
    /// Horizontal band of about 10 pixels around the mouse over the song strip; an event column
    /// drawn inside it is thickened.
    /// </summary>
    private float focusedEventOnSongXMin;
    private float focusedEventOnSongXMax;
    private bool eventTestMode;
    /// <summary>
    /// Sample range that playback loops over while eventTestMode is set; Update jumps back to the
    /// left index once playback reaches the right one.
    /// </summary>
    private int eventTestLeftSampleIndex;
    private int eventTestRightSampleIndex;

    void Awake()
    {
        shared = this;
        audioSource = GetComponent<AudioSource>();
    }

    void Start()
    {
        toggleGameAudio();

        songSelectLineX = 60;
        zoomSelectLineX = 60;
        topMargin = 100;
        selectedLinesMaterial = new Material( LinesMaterial );
        selectedLinesMaterial.color = Color.yellow; 
        playedSongMaterial = new Material( LinesMaterial );
        playedSongMaterial.color = Color.green;
        event1Material = new Material(LinesMaterial);
        event1Material.color = Color.red;
        event2Material = new Material(LinesMaterial);
        event2Material.color = Color.blue;

        // Picks the first ".mp3" in the soundtrack folder and loads it by file name without
        // extension, which is the path form Resources.Load expects.
        string firstSoundtrack = Path.GetFileNameWithoutExtension(
            Directory.GetFiles(Application.dataPath + "/Resources/Audio/Soundtracks")
            .FirstOrDefault(x => x.EndsWith(".mp3")));
        configurateAudio(firstSoundtrack);

        // Leaves a 100-pixel margin in total; the strips are rectWidth wide and one waveform
        // column is drawn per pixel.
        rectWidth = Camera.main.pixelWidth - 100;
        songRect = new Rect(60, topMargin - 50, rectWidth, 100);
        zoomRect = new Rect(60, 200 + topMargin, rectWidth, 100);
    }

    void Update()
    {
        lastFrameAudioSourceTime = audioSource.time;

        // Input.mousePosition has its origin at the bottom left while GUI rects use the top left,
        // so y is flipped before testing the rect.
        if (songRect.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 10)))
        {
            focusedEventOnSongXMin = Input.mousePosition.x - 5;
            focusedEventOnSongXMax = Input.mousePosition.x + 5;
        }

        if (Input.GetMouseButton(0))
        {
            Vector3 mouseVector = Input.mousePosition;
            mouseVector.z = 10;
            Vector3 coordinates = new Vector3(mouseVector.x, Screen.height - mouseVector.y, 10);
            if (songRect.Contains(coordinates))
            {
                songSelectLineX = coordinates.x;
                // The sample comes from the zoom window last computed in OnPostRender, so a click
                // on the song strip seeks to the zoom selector inside that window.
                int index = getSelectedZoomSample();
                audioSource.timeSamples = index;
                audioSource.Pause();
                eventTestMode = false;
            }
            if (zoomRect.Contains(coordinates))
            {
                zoomSelectLineX = coordinates.x;
                int index = getSelectedZoomSample();
                audioSource.timeSamples = index;
                audioSource.Pause();
                eventTestMode = false;
            }
        }
        // Recomputed every frame from the playback time, so the event navigation buttons start
        // from the most recently played event rather than from the last button press.
        currentEventIndex = getIndexOfLastPlayedEvent();
        currentEventTime = AudioVisualisations.currentEvents.songEvents.Count > 0 ? AudioVisualisations.currentEvents.songEvents[currentEventIndex].Time : 0;

        // Loop for the Test button: once playback passes the right edge of the test window it
        // restarts from the left edge.
        if(eventTestMode && audioSource.timeSamples >= eventTestRightSampleIndex)
        {
            audioSource.timeSamples = eventTestLeftSampleIndex;
        }

        preformKeyboardShortcuts();

        // Keeps the zoom window following playback: once the playhead passes its right edge the
        // song selector jumps 40 pixels, which with a 1820-pixel strip moves the window by about
        // 2.2% of the song.
        if (zoomRightSampleIndex < audioSource.timeSamples && audioSource.isPlaying)
        {
            songSelectLineX += 40;
        }
    }

    void OnDisable()
    {
        // Start and OnDisable each flip the music mute, so game music is muted while the editor
        // runs and flipped back when it is disabled.
        toggleGameAudio();
    }

    private void preformKeyboardShortcuts()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            if (audioSource.isPlaying)
            {
                audioSource.Pause();
            }
            else
            {
                audioSource.UnPause();
            }
        }

        // Held keys nudge the zoom selector 2.5 pixels per frame, clamped to 50 on the left and
        // zoomRect.width + 50 on the right, and seek playback to the new position.
        if (Input.GetKey(KeyCode.A))
        {
            zoomSelectLineX = checkLeftBorder(zoomSelectLineX, 2.5f, 50);
            audioSource.timeSamples = getSelectedZoomSample();
            eventTestMode = false;
        }
        if (Input.GetKey(KeyCode.D))
        {
            zoomSelectLineX = checkRightBorder(zoomSelectLineX, 2.5f, zoomRect.width + 50);
            audioSource.timeSamples = getSelectedZoomSample();
            eventTestMode = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            audioSource.timeSamples = getSelectedZoomSample();
            eventTestMode = false;
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            removeSongEvent();
        }
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            addSongEvent(1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            addSongEvent(2);
        }
    }

    /// <summary>
    /// Loads a soundtrack, prepares its sample data and makes it the current song, leaving the
    /// source paused at time zero.
    /// </summary>
    private void configurateAudio(string songName)
    {
        AudioClip songClip = (AudioClip)Resources.Load("Audio/Soundtracks/" + songName);
        audioClip = Instantiate(songClip);
        // Instantiate names the copy with a "(Clone)" suffix of 7 characters; removing it restores
        // the resource name shown in the GUI and used as the song key.
        audioClip.name = audioClip.name.Substring(0, (audioClip.name.Length - 7));
        audioClip.LoadAudioData();
        float[] rawSamples = new float[audioClip.samples * audioClip.channels];
        audioClip.GetData(rawSamples, 0);
        songSamples = new float[audioClip.samples];
        // Keeps only even indices of the interleaved data; for a two-channel clip that is the
        // first channel, giving one value per sample frame.
        songSamples = rawSamples.Where((x, index) => index % 2 == 0).ToArray();
        audioSource.time = 0;
        audioSource.clip = audioClip;
        // Play followed by Pause makes the clip the active one so later UnPause calls and
        // timeSamples seeks work on it.
        audioSource.Play();
        audioSource.Pause();
        // Selects or creates the event list for this song; setSong matches it by the name passed
        // in, the file name without extension.
        AudioVisualisations.setSong(songName);
    }

    /// <summary>
    /// Works as a toggle: if an event is already within 0.05 s of the selection that event is
    /// removed instead of a second one being added.
    /// </summary>
    private void addSongEvent(int songEventType)
    {
        if (hasEventsNearSample(getSelectedZoomSample()))
        {
            removeSongEvent();
            return;
        }
        // currentEvents is a struct copy, but its songEvents list is the same object held in
        // allEvents, so the added event is also what serializeAudioEvents writes out.
        AudioVisualisations.addEvent(new AudioVisualEvent(songEventType, getSelectedZoomSeconds()));
        AudioVisualisations.currentEvents.songEvents.Sort();
        serializeAudioEvents();
    }

    private void removeSongEvent()
    {
        // hasEventsNearSample and getEvent use the same ±0.05 s window, so when the check passes
        // getEvent finds a matching event, the first one in list order.
        int time = getSelectedZoomSample();
        if (hasEventsNearSample(time))
        {
            AudioVisualEvent eventToRemove = getEvent(getSelectedZoomSeconds());
            Debug.Log("Removing event: " + eventToRemove.Time + " > " + eventToRemove.EventType);
            AudioVisualisations.currentEvents.songEvents.Remove(eventToRemove);
            serializeAudioEvents();
        }
    }

    private void serializeAudioEvents()
    {
        // Writes the events of every song, not just the current one, replacing the whole file each
        // time.
        using (FileStream fs = File.Create(Application.dataPath + "/Resources/Audio/Soundtracks/AudioEventsData.bytes"))
        {
            BinaryFormatter serializer = new BinaryFormatter();
            serializer.Serialize(fs, AudioVisualisations.allEvents);
        }
        Debug.Log("Finished serializing events");
    }

    /// <summary>
    /// Loads each soundtrack in turn, reduces it to a fixed-size amplitude profile and saves the
    /// full list; afterwards the last soundtrack in the folder is the one left loaded.
    /// </summary>
    private void serializeAllSamples()
    {
        string[] songsArray = Directory.GetFiles(Application.dataPath + "/Resources/Audio/Soundtracks").Where(x => x.EndsWith(".mp3")).ToArray();
        List<AudioVisualSample> samples = new List<AudioVisualSample>();

        for(int i = 0; i < songsArray.Length; i++)
        {
            // Takes the file name and drops ".mp3", giving a name that configurateAudio can load
            // from Resources.
            string songName = Path.GetFileName(songsArray[i]);
            songName = songName.Substring(0, (songName.Length - 4));
            configurateAudio(songName);

            float[] sampleArray = getProcessedSamples();
            samples.Add(new AudioVisualSample(audioClip.name, audioClip.length, sampleArray));
        }

        using (FileStream fs = File.Create(Application.dataPath + "/Resources/Audio/Soundtracks/AudioSamplesData.bytes"))
        {
            BinaryFormatter serializer = new BinaryFormatter();
            serializer.Serialize(fs, samples);
        }
        Debug.Log("Finished serializing audio samples");
    }

    /// <summary>
    /// Splits the song into 14400 equal runs and stores the mean absolute amplitude of each; for
    /// 1,440,000 samples calculationRate is 100, so each bin averages 100 samples.
    /// </summary>
    private float[] getProcessedSamples()
    {
        int sampleSize = 14400;
        int calculationRate = songSamples.Length / Mathf.FloorToInt(sampleSize);
        float[] sampleArray = new float[sampleSize];
        int sampleIndex = 0;
        float average = 0;
        int averageCounter = 0;
        // The loop stops after 14400 bins, so leftover samples beyond an exact multiple are
        // dropped; with fewer than 14400 samples calculationRate is 0, each sample fills its own
        // bin and the rest stay zero.
        for (int i = 0; i < songSamples.Length && sampleIndex < sampleSize; i++)
        {
            // Every sample is added, and a bin is written once calculationRate samples are
            // collected.
            average += Mathf.Abs(songSamples[i]);
            averageCounter++;
            if (averageCounter >= calculationRate)
            {
                float averageResult = average / averageCounter;
                sampleArray[sampleIndex] = averageResult;
                averageCounter = 0;
                average = 0;
                sampleIndex++;
            }
        }
        return sampleArray;
    }

    private void toggleGameAudio()
    {
        AudioManager.muteMusic = !AudioManager.muteMusic;
        GameSettings.settings.muteMusic = AudioManager.muteMusic;
    }

    /// <summary>
    /// Moves a position by offset and clamps it; checkLeftBorder below does the same leftwards, and
    /// doTest uses both on sample indices.
    /// </summary>
    private float checkRightBorder(float position, float offset, float maximum)
    {
        position += offset;
        if (position >= maximum)
        {
            position = maximum;
        }
        return position;
    }

    private float checkLeftBorder(float position, float offset, float minimum)
    {
        position -= offset;
        if(position <= minimum)
        {
            position = minimum;
        }
        return position;
    }

    /// <summary>
    /// Returns the first event within ±0.05 s of time; when none matches it returns a default event
    /// with Time 0 and EventType 0.
    /// </summary>
    private AudioVisualEvent getEvent(float time)
    {
        return AudioVisualisations.currentEvents.songEvents.FirstOrDefault(item => time>=(item.Time-0.05f) && time<=(item.Time+0.05f));
    }

    /// <summary>
    /// Maps the selector's x to a fraction of the strip: x = 60 gives 0 and x = 60 + width gives 1.
    /// </summary>
    private float getPercentageInSong()
    {
        return (((songSelectLineX - 60) / songRect.width));
    }

    private float getPercentageInZoom()
    {
        return (((zoomSelectLineX - 60) / zoomRect.width));
    }

    /// <summary>
    /// Linear interpolation inside the zoom window: with window 480000 to 520000 and zoom fraction
    /// 0.25 the result is 480000 + 10000 = 490000.
    /// </summary>
    private int getSelectedZoomSample()
    {
        int zoomSize = zoomRightSampleIndex - zoomLeftSampleIndex;
        int offset = (int)(zoomSize * getPercentageInZoom());
        return zoomLeftSampleIndex + offset;
    }

    private float getSelectedZoomSeconds()
    {
        // Sample index divided by the clip's sample rate gives seconds, the unit events are stored
        // in.
        return getSelectedZoomSample() / (float)audioClip.frequency;
    }

    private bool hasEventsNearSample(int sampleIndex)
    {
        return hasEventsNearSeconds(sampleIndex / (float)audioClip.frequency , 0.05f);
    }

    /// <summary>
    /// Both ends of the window are inclusive, so an event exactly offset seconds away still counts.
    /// </summary>
    private bool hasEventsNearSeconds( float time, float offset )
    {
        for(int i=0; i<AudioVisualisations.currentEvents.songEvents.Count; i++)
        {
            AudioVisualEvent evnt = AudioVisualisations.currentEvents.songEvents[i];
            if( time >= evnt.Time - offset && time <= evnt.Time + offset)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Relies on songEvents being sorted by time; for events at 1.0 s and 2.0 s and playback at
    /// 1.95 s the 0.1 s lead makes 2.0 the last match, giving index 1.
    /// </summary>
    private int getIndexOfLastPlayedEvent()
    {
        if(AudioVisualisations.currentEvents.songEvents.Count == 0)
        {
            return 0;
        }
        // Before the first event there is no match and Last would throw; returning 0 here ensures
        // the event at index 0 always satisfies the predicate below.
        if (audioSource.time < AudioVisualisations.currentEvents.songEvents[0].Time) 
        {
            return 0;
        }
        // IndexOf compares struct values, so if two events share the same type and time the
        // earlier index is returned.
        return AudioVisualisations.currentEvents.songEvents.IndexOf(AudioVisualisations.currentEvents.songEvents.Last(x => x.Time < audioSource.time + 0.1f));
    }

    void OnGUI()
    {
        SeumUI.recalculateMatrices();
        GUI.Box(songRect, "");
        GUI.Box(zoomRect, "");
        GUI.Box(new Rect(400, topMargin - 95, 300, 45), audioClip.name);
        if (GUI.Button(new Rect(100, topMargin + 70, 150, 60), "Play\nPause"))
        {
            if (audioSource.isPlaying)
            {
                audioSource.Pause();
            }
            else
            {
                audioSource.UnPause();
            }
        }

        if (GUI.Button(new Rect(300, topMargin + 70, 150, 60), "Play from\nselected zoom"))
        {
            audioSource.timeSamples = getSelectedZoomSample();
            eventTestMode = false;
            if (!audioSource.isPlaying)
            {
                audioSource.UnPause();
            }
        }

        if (GUI.Button(new Rect(500, topMargin + 70, 150, 60), "Test"))
        {
            testFree();
        }

        GUI.backgroundColor = Color.red;
        if (GUI.Button(new Rect(700, topMargin + 70, 150, 60), "Remove\nEvent"))
        {
            removeSongEvent();
        }
        GUI.backgroundColor = Color.green;
        if (GUI.Button(new Rect(900, topMargin + 70, 150, 60), "Serialize\nall samples"))
        {
            serializeAllSamples();
        }
        GUI.backgroundColor = Color.white;

        // Shows the selected zoom position in seconds, the time a new event would get.
        GUI.Box(new Rect(100, 155 + topMargin, 200, 45), "Song selector seconds\n" + getSelectedZoomSeconds());
        GUI.Box(new Rect(350, 155 + topMargin, 150, 45), "Song seconds\n" + Math.Round(audioSource.time, 3) + "/" + Math.Round(audioClip.length, 3));
        displayEventControls();
        displaySongList();
    }

    private void displayEventControls()
    {
        if (GUI.Button(new Rect(100, 300 + topMargin, 100, 50), "Add 1"))
        {
            addSongEvent(1);
        }

        if (GUI.Button(new Rect(250, 300 + topMargin, 100, 50), "Add 2"))
        {
            addSongEvent(2);
        }


        // Navigation buttons clamp the index to the list bounds and return early when clamped, so
        // the selectors only move when the index stays in range.
        if (GUI.Button(new Rect(100, 375 + topMargin, 150, 50), "First event"))
        {
            currentEventIndex = 0;
            if (AudioVisualisations.currentEvents.songEvents.Count == 0)
            {
                currentEventIndex = 0;
                return;
            }
            setSelectorsToCurrentIndex();
        }

        if (GUI.Button(new Rect(275, 375 + topMargin, 150, 50), "Previous event"))
        {
            currentEventIndex--;
            if (currentEventIndex < 0)
            {
                currentEventIndex = 0;
                return;
            }
            setSelectorsToCurrentIndex();
        }

        if (GUI.Button(new Rect(450, 375 + topMargin, 150, 50), "Next event"))
        {
            currentEventIndex++;
            if (AudioVisualisations.currentEvents.songEvents.Count <= currentEventIndex)
            {
                currentEventIndex = AudioVisualisations.currentEvents.songEvents.Count - 1;
                return;
            }
            setSelectorsToCurrentIndex();
        }

        if (GUI.Button(new Rect(625, 375 + topMargin, 150, 50), "Last event"))
        {
            currentEventIndex = AudioVisualisations.currentEvents.songEvents.Count - 1;
            if (AudioVisualisations.currentEvents.songEvents.Count == 0)
            {
                currentEventIndex = 0;
                return;
            }
            setSelectorsToCurrentIndex();
        }

        // Shown 1-based for the user; the stored index stays 0-based.
        GUI.Box(new Rect(100, 450 + topMargin, 200, 50), "Played event index\n" + (currentEventIndex + 1));
        GUI.Box(new Rect(350, 450 + topMargin, 200, 50), "Played event seconds\n" + currentEventTime);
    }

    /// <summary>
    /// Moves both selectors onto the current event and seeks playback there. The song selector must
    /// be set first because calculateZoomBorderSamples builds the zoom window from it before the
    /// zoom selector is placed inside that window.
    /// </summary>
    private void setSelectorsToCurrentIndex()
    {
        if(AudioVisualisations.currentEvents.songEvents.Count == 0)
        {
            return;
        }
        // Time times sample rate gives the event's sample index; for an event at 10 s, 44100 Hz
        // and 4,410,000 samples this is 0.1, so the song selector lands 10% along the strip.
        float songPercentage = AudioVisualisations.currentEvents.songEvents[currentEventIndex].Time * audioClip.frequency / songSamples.Length;
        float offset = songRect.width * songPercentage;
        songSelectLineX = offset + songRect.x;
        calculateZoomBorderSamples();
        float zoomPercentage = (AudioVisualisations.currentEvents.songEvents[currentEventIndex].Time * audioClip.frequency - zoomLeftSampleIndex) / (zoomRightSampleIndex - zoomLeftSampleIndex);
        zoomSelectLineX = (zoomPercentage * zoomRect.width) + zoomRect.x;
        audioSource.timeSamples = getSelectedZoomSample();
        eventTestMode = false;
    }

    /// <summary>
    /// Lays out one button per soundtrack in columns of five, starting at the right edge and moving
    /// 200 pixels left per column; the eighth song (i = 7) ends up in column 1, row 2.
    /// </summary>
    private void displaySongList()
    {
        string[] songsArray = Directory.GetFiles(Application.dataPath + "/Resources/Audio/Soundtracks").Where(x => x.EndsWith(".mp3")).ToArray();
        int x  = 0;
        int y = 0;
        int z = 0;
        for (int i = 0; i < songsArray.Length; i++)
        {
            string songName = Path.GetFileName(songsArray[i]).Substring(11);
            songName = songName.Remove(songName.Length - 4);

            if (GUI.Button(new Rect(Camera.main.pixelWidth - 200 - (x * 200), 325 + y * 50 + topMargin, 200, 50), new GUIContent(songName)))
            {
                string songNameChosen = Path.GetFileName(songsArray[i]);
                // Loading uses the full file name without ".mp3", unlike the shortened button
                // label above.
                songNameChosen = songNameChosen.Substring(0, (songNameChosen.Length - 4));
                configurateAudio(songNameChosen);
            }
            z++;
            y++;
            if(z>=5)
            {
                x++;
                y = 0;
                z = 0;
            }
        }
    }

    private void testFree()
    {
        doTest();
    }

    private void testEvent()
    {
        if (hasEventsNearSample(getSelectedZoomSample()))
        {
            doTest();
        }
    }

    /// <summary>
    /// Plays a window of 30000 samples on each side of the selection, clamped to the song; at 44100
    /// Hz that is about 0.68 s each way, and a selection at sample 10000 gives the window 0 to
    /// 40000.
    /// </summary>
    private void doTest()
    {
        eventTestLeftSampleIndex = (int)checkLeftBorder(getSelectedZoomSample(), 30000f, 0);
        eventTestRightSampleIndex = (int)checkRightBorder(getSelectedZoomSample(), 30000f, songSamples.Length);
        audioSource.timeSamples = eventTestLeftSampleIndex;
        eventTestMode = true;
        audioSource.UnPause();
    }

    void OnPostRender()
    {
        GL.PushMatrix();
        // Switches GL to pixel coordinates with y growing downward, matching the GUI rects used
        // for layout.
        GL.LoadPixelMatrix(0, Screen.width, Screen.height, 0);
        drawSongSelector();
        drawZoomSongSelector();
        drawSongPlaying();
        // Step of samples per column is chosen so the whole song fits the strip at one column per
        // pixel; hovering enables event highlighting here only.
        displayWaveform(0, songSamples.Length, songRect.center.y, songSamples.Length / rectWidth, focusedEventOnSongXMin, focusedEventOnSongXMax);
        displayZoomWaveform();
        GL.End();
        GL.PopMatrix();
    }

    void drawSongSelector()
    {
        selectedLinesMaterial.SetPass(0);
        GL.Begin(GL.LINES);
        GL.Vertex(new Vector3(songSelectLineX-15, topMargin - 50));
        GL.Vertex(new Vector3(songSelectLineX-15, songRect.height + topMargin - 50));
        GL.Vertex(new Vector3(songSelectLineX-14, topMargin - 50));
        GL.Vertex(new Vector3(songSelectLineX-14, songRect.height + topMargin - 50));
        GL.Vertex(new Vector3(songSelectLineX+15, topMargin - 50));
        GL.Vertex(new Vector3(songSelectLineX+15, songRect.height + topMargin - 50));
        GL.Vertex(new Vector3(songSelectLineX+14, topMargin - 50));
        GL.Vertex(new Vector3(songSelectLineX+14, songRect.height + topMargin - 50));
        GL.End();
    }

    void drawSongPlaying()
    {
        selectedLinesMaterial.SetPass(0);
        // Playhead position is the fraction of samples played, scaled to the strip width and
        // offset by its left edge.
        float songSelectionPercentage = (float)audioSource.timeSamples / (float)songSamples.Length;
        float currentTimeOffset = songRect.width * songSelectionPercentage;
        Vector3 currentTimeCoordinates = new Vector3(currentTimeOffset + songRect.x, topMargin - 50);
        GL.Begin(GL.LINES);
        GL.Vertex(new Vector3(currentTimeCoordinates.x, topMargin - 50));
        GL.Vertex(new Vector3(currentTimeCoordinates.x, songRect.height + topMargin - 50));
        GL.Vertex(new Vector3(currentTimeCoordinates.x + 1, topMargin - 50));
        GL.Vertex(new Vector3(currentTimeCoordinates.x + 1, songRect.height + topMargin - 50));
        GL.End();
    }

    void drawZoomSongSelector()
    {
        selectedLinesMaterial.SetPass(0);
        GL.Begin(GL.LINES);
        GL.Vertex(new Vector3(zoomSelectLineX, 200 + topMargin));
        GL.Vertex(new Vector3(zoomSelectLineX, zoomRect.height + 200 + topMargin));
        GL.Vertex(new Vector3(zoomSelectLineX + 1, 200 + topMargin));
        GL.Vertex(new Vector3(zoomSelectLineX + 1, zoomRect.height + 200 + topMargin));
        GL.End();
    }

    /// <summary>
    /// Draws one vertical line per sampleRate samples, advancing one pixel per line from x = 60.
    /// The colour is chosen per column: green before the playhead, the base material after it, and
    /// the event colour when an event lies within 0.05 s of that sample.
    /// </summary>
    private void displayWaveform(int firstSampleIndex, int lastSampleIndex, float y, int sampleRate, float focusXMin, float focusXMax)
    {
        float xPosition = 60;
        for (int i = firstSampleIndex; i < lastSampleIndex; i+=sampleRate)
        {
            if (i < audioSource.timeSamples)
            {
                playedSongMaterial.SetPass(0);
            }
            else
            {
                LinesMaterial.SetPass(0);
            }

            if (this.hasEventsNearSample(i))
            {
                setEventWaveformColor(getEvent(i/(float)audioClip.frequency).EventType);
                // Thickens the event column to 3 pixels when it falls within the hovered band; the
                // zoom strip passes 0 and 0, so this never happens there.
                if(xPosition < focusXMax && xPosition > focusXMin)
                {
                    focusEventSong = true;
                }
            }

            GL.Begin(GL.LINES);
            // Lines are drawn symmetric about the strip's centre, so a sample of ±1 spans 100
            // pixels, the height of the strip.
            float songHeightFactor = songSamples[i];
            GL.Vertex3(xPosition, y - songHeightFactor * 50, 0);
            GL.Vertex3(xPosition, y + songHeightFactor * 50, 0);

            if (focusEventSong)
            {
                GL.Vertex3(xPosition - 1, y - songHeightFactor * 50, 0);
                GL.Vertex3(xPosition - 1, y + songHeightFactor * 50, 0);
                GL.Vertex3(xPosition + 1, y - songHeightFactor * 50, 0);
                GL.Vertex3(xPosition + 1, y + songHeightFactor * 50, 0);
                // Reset per column so only columns inside the hovered band are thickened.
                focusEventSong = false;
            }

            xPosition++;
            GL.End();
        }
    }

    /// <summary>
    /// Event types other than 1 and 2 leave the material already set for that column in place.
    /// </summary>
    private void setEventWaveformColor(int eventType)
    {
        if(eventType == 1)
        {
            event1Material.SetPass(0);
        }
        else if(eventType == 2)
        {
            event2Material.SetPass(0);
        }
    }

    /// <summary>
    /// Recomputes the zoom window from the song selector, then draws it at the same
    /// one-line-per-pixel density as the full strip.
    /// </summary>
    private void displayZoomWaveform()
    {
        calculateZoomBorderSamples();

        int sampleSize = zoomRightSampleIndex - zoomLeftSampleIndex;
        displayWaveform(zoomLeftSampleIndex, zoomRightSampleIndex, zoomRect.center.y, sampleSize / rectWidth, 0, 0);
    }

    /// <summary>
    /// The zoom window spans 4% of the song centred on the song selector, shifted to stay inside
    /// the song: a selector at 0.5 gives 0.48 to 0.52, and one at 0.01 gives 0 to 0.04.
    /// </summary>
    private void calculateZoomBorderSamples()
    {
        float songPercentage = getPercentageInSong();
        float zoomLeftPercentage = songPercentage - 0.02f;
        float zoomRightPercentage = songPercentage + 0.02f;
        if (zoomLeftPercentage <= 0)
        {
            zoomLeftPercentage = 0;
            zoomRightPercentage = 0.04f;
        }
        if (zoomRightPercentage >= 1)
        {
            zoomLeftPercentage = 0.96f;
            zoomRightPercentage = 1;
        }
        zoomLeftSampleIndex = (int)(songSamples.Length * zoomLeftPercentage);
        zoomRightSampleIndex = (int)(songSamples.Length * zoomRightPercentage);
    }
}

[Serializable]
public struct AudioVisualEvent : IComparable<AudioVisualEvent>
{
    public int EventType;
    public float Time;

    public AudioVisualEvent( int eventType, float time)
    {
        this.EventType = eventType;
        this.Time = time;
    }

    /// <summary>
    /// Comparing by Time alone makes List.Sort order events chronologically, which
    /// getIndexOfLastPlayedEvent depends on.
    /// </summary>
    public int CompareTo(AudioVisualEvent other)
    {
        return Time.CompareTo(other.Time);
    }
}

/// <summary>
/// Events for one song, matched by the song's resource name.
/// </summary>
[Serializable]
public struct AudioVisualEvents
{
    public string songName;
    public List<AudioVisualEvent> songEvents;

    public AudioVisualEvents( string songName, List<AudioVisualEvent> songEvents)
    {
        this.songName = songName;
        this.songEvents = songEvents;
    }

    public void addAudioVisualEvent(AudioVisualEvent audioEvent)
    {
        this.songEvents.Add(audioEvent);
    }
}

/// <summary>
/// Precomputed amplitude profile of one song, as built by getProcessedSamples, with the song length
/// in seconds for mapping time to a bin.
/// </summary>
[Serializable]
public struct AudioVisualSample
{
    public string songName;
    public float songDuration;
    public float[] samples;

    public AudioVisualSample( string songName, float songDuration, float[] samples )
    {
        this.songName = songName;
        this.songDuration = songDuration;
        this.samples = samples;
    }
}

/// <summary>
/// Static store shared by the editor and the game: every song's events and amplitude profiles, plus
/// the current song's entries picked by setSong.
/// </summary>
public static class AudioVisualisations
{
    public static List<AudioVisualEvents> allEvents;
    public static AudioVisualEvents currentEvents;
    private static List<AudioVisualSample> allSamples;
    private static AudioVisualSample currentSamples;

    /// <summary>
    /// One flag per event type, set by pollEvents for events crossed during playback; nothing in
    /// this class clears them.
    /// </summary>
    public static bool[] audioEvents = new bool[2];


    /// <summary>
    /// Loads both bytes files when the class is first used. In the editor the events are read from
    /// the file on disk that serializeAudioEvents writes, so saved edits are picked up directly;
    /// elsewhere they come from the Resources asset.
    /// </summary>
    static AudioVisualisations()
    {
        TextAsset samplesBytes = Resources.Load<TextAsset>("Audio/Soundtracks/AudioSamplesData");
        if(samplesBytes == null)
        {
            Debug.Log("Please add /Resources/Audio/Soundtracks/AudioSamplesData");
            allSamples = new List<AudioVisualSample>();
        }
        else
        {
            var samplesMemoryStream = new MemoryStream(samplesBytes.bytes);
            allSamples = (List<AudioVisualSample>)new BinaryFormatter().Deserialize(samplesMemoryStream);
        }

        MemoryStream memoryStream;
        if (Application.isEditor)
        {
            string filePath = Application.dataPath + "/Resources/Audio/Soundtracks/AudioEventsData.bytes";
            if (File.Exists(filePath))
            {
                using (FileStream fs = File.OpenRead(filePath))
                {
                    allEvents = (List<AudioVisualEvents>)new BinaryFormatter().Deserialize(fs);
                }
            }
            else
            {
                Debug.Log(filePath + " ne postoji!");
                allEvents = new List<AudioVisualEvents>();
            }
        }
        else
        {
            TextAsset eventsBytes = Resources.Load<TextAsset>("Audio/Soundtracks/AudioEventsData");
            if (eventsBytes == null)
            {
                Debug.Log("Please add /Resources/Audio/Soundtracks/AudioEventsData");
            }
            memoryStream = new MemoryStream(eventsBytes.bytes);
            allEvents = (List<AudioVisualEvents>)new BinaryFormatter().Deserialize(memoryStream);

            foreach (AudioVisualEvents events in allEvents)
            {
                Debug.Log(events.songName);
            }
        }
    }

    /// <summary>
    /// Adding and then sorting keeps the list in time order after each insert.
    /// </summary>
    public static void addEvent(AudioVisualEvent audioEvent)
    {
        currentEvents.songEvents.Add(audioEvent);
        currentEvents.songEvents.Sort();
    }

    public static void setSong(string songName)
    {
        // FirstOrDefault on a struct yields a default value with a null list when no song matches,
        // which is what the null check uses to detect a new song.
        currentEvents = allEvents.FirstOrDefault(x => x.songName == songName);
        if(currentEvents.songEvents == null)
        {
            // The new entry and the copy added to allEvents share one list, so later edits through
            // currentEvents are saved with allEvents.
            currentEvents = new AudioVisualEvents(songName, new List<AudioVisualEvent>());
            allEvents.Add(currentEvents);
        }

        currentSamples = allSamples.FirstOrDefault(x => x.songName == songName);
    }

    public static void pollEvents(float lastTime, float currentTime)
    {
        // Uses a half-open range [lastTime, currentTime), so when consecutive calls pass each
        // call's currentTime as the next lastTime, an event is not counted twice.
        foreach (AudioVisualEvent eventAudio in currentEvents.songEvents.Where(x => x.Time >= lastTime  && x.Time < currentTime))
        {
            if(eventAudio.EventType == 1)
            {
                audioEvents[0] = true;
            }
            else if(eventAudio.EventType == 2)
            {
                audioEvents[1] = true;
            }
        }
    }

    public static float sampleVisualisation(float time)
    {
        // Maps time to a bin proportionally: for a 200 s song with 14400 bins, time 50 gives index
        // 3600.
        int index = (int)((time / currentSamples.songDuration) * currentSamples.samples.Length);
        Debug.Log(currentSamples.samples[index].ToString() + " na indexu: " + index);
        return currentSamples.samples[index];
    }
}
