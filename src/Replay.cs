/// <summary>
/// Records a run as fixed-step frames, timestamped events and projectile vectors in static session
/// state, writes it to and reads it from a versioned binary layout, and plays it back. Recording
/// takes startRecording, then record once per step and reportEvent or
/// attachProjectileDataToLastEvent as gameplay happens, then endRecording to compute travel
/// snapshots. Playback takes playFromStart, then simulateStep each tick, which interpolates frames
/// and re-dispatches the events in time. Storage grows in fixed-size packets of 60 frames, 100
/// events and 20 vectors, and element n sits at packet n/size, slot n%size.
/// </summary>
public class Replay
{
    /// <summary>
    /// One sample per step: rotationX is yaw, applied about Y in playback; rotationY is pitch,
    /// applied negated about X; forwardVelocity drives hand bobbing. It is written as six floats,
    /// which is 24 bytes.
    /// </summary>
    public struct ReplayFullFrame
    {
        public UnityEngine.Vector3 position;
        public float rotationX;
        public float rotationY;
        public float forwardVelocity;
    }

    /// <summary>
    /// type holds a ReplayEvent value. data holds a level object index, a 0/1 flag, a RoarEvent, or
    /// for shooting events an index into projectileData. It is written as 12 bytes.
    /// </summary>
    public struct ReplayEventRecord
    {
        public int type;
        public int data;
        public float timestamp;
    }

    /// <summary>
    /// The counts are element totals; slots past them in the last packet keep default values.
    /// </summary>
    public class ReplaySession
    {
        /// <summary>
        /// Playback restarts the level at -waitTime and shifts every event timestamp by it.
        /// </summary>
        public float waitTime;
        public System.Collections.Generic.List<ReplayFullFrame[]> frames;
        public int frameCount;

        public System.Collections.Generic.List<ReplayEventRecord[]> events;
        public int eventCount;

        public System.Collections.Generic.List<UnityEngine.Vector3[]> projectileData;
        public int projectileDataCount;

        /// <summary>
        /// Filled in by record from per-step position deltas: positive components add here and the
        /// others are subtracted into negativeTravel, so both stay non-negative.
        /// </summary>
        public UnityEngine.Vector3 positiveTravel;        // total amount traveled in positive direction per axis

        public UnityEngine.Vector3 negativeTravel;    // total amount traveled in negative direction per axis

        /// <summary>
        /// Filled in by endRecording, with each of the 8 slots covering about one eighth of the
        /// frames.
        /// </summary>
        public UnityEngine.Vector3[] snapshotPositions = new UnityEngine.Vector3[SNAPSHOT_SIZE];   // snapshot of final position
        public UnityEngine.Vector3[] snapshotDistances = new UnityEngine.Vector3[SNAPSHOT_SIZE];   // total distance traveled in this snapshot

        /// <summary>
        /// In milliseconds, since a DateTime tick is 100 ns and the value is divided by 10000.
        /// </summary>
        public long startTime;          // start time

        public long endTime;            // end time
    }

    private const int SNAPSHOT_SIZE = 8;

    public static bool playing = false;
    public static bool recording = false;
    public static float replayPlaybackTime = 0;
    /// <summary>
    /// Index of the next event to dispatch; the dispatch loop assumes events are stored in
    /// timestamp order.
    /// </summary>
    static int replayPlaybackEvent = 0;
    /// <summary>
    /// The projectileData index of the most recently replayed shooting event.
    /// </summary>
    static int replayPlaybackProjectileDataId = 0;

    /// <summary>
    /// True only inside simulateStep's dispatch loop, which lets eventHandlingAllowed pass replayed
    /// events.
    /// </summary>
    static bool dispatchingEventsSignal = false;

    /// <summary>
    /// Set by GROUND_START and cleared by GROUND_END events; while it is set, playback animates the
    /// hand.
    /// </summary>
    public static bool replayPlaybackGrounded = false;

    public static float replaySpeed = 1.0f;

    public static ReplaySession replay;
    public static ReplaySession lastFinishedReplay;

    private const int REPLAY_FULL_FRAMES_PACKET = 60;
    private const int REPLAY_EVENT_PACKET = 100;
    private const int REPLAY_PROJECTILE_DATA_PACKET = 20;

    static void writeVector3(System.IO.BinaryWriter writer, UnityEngine.Vector3 vector)
    {
        writer.Write(vector.x);
        writer.Write(vector.y);
        writer.Write(vector.z);
    }

    static UnityEngine.Vector3 readVector3(System.IO.BinaryReader reader)
    {
        return new UnityEngine.Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
    }

    /// <summary>
    /// Rejects negative counts and counts that the unread bytes cannot hold before any allocation;
    /// with 48 bytes left and 24-byte frames, at most 2 frames pass.
    /// </summary>
    static bool countFitsRemainingData(System.IO.BinaryReader reader, int count, int recordSize)
    {
        long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
        return count >= 0 && count <= remaining / recordSize;
    }

    public static ReplaySession unpackReplay(byte[] data)
    {
        ReplaySession replay = new ReplaySession();
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data));

        int version = reader.ReadInt32();
        // The version must equal the 2 written by packageReplay; on this or any failed count check
        // the method returns null, so callers must handle null.
        if (version != 2) { UnityEngine.Debug.Log("Unknown version of replay: " + version); return null; }

        UnityEngine.Debug.Log("Unpacking replay");

        replay.waitTime = reader.ReadSingle();

        replay.frameCount = reader.ReadInt32();
        if (!countFitsRemainingData(reader, replay.frameCount, 24)) { UnityEngine.Debug.Log("Invalid frame count in replay: " + replay.frameCount); return null; }
        // One packet per whole 60 frames plus the last, partial one; 120 frames give 3 packets.
        int framePacketCount = replay.frameCount / REPLAY_FULL_FRAMES_PACKET + 1;
        replay.frames = new System.Collections.Generic.List<ReplayFullFrame[]>();
        for (int i = 0; i < framePacketCount; i++)
        {
            replay.frames.Add(new ReplayFullFrame[REPLAY_FULL_FRAMES_PACKET]);
            // The last packet takes the remainder: 130 frames fill packets of 60 and 60, then 10
            // in the third; at an exact multiple of 60 the final packet stays empty.
            int frameCapacity = i == framePacketCount - 1 ? replay.frameCount % REPLAY_FULL_FRAMES_PACKET : REPLAY_FULL_FRAMES_PACKET;
            for (int j = 0; j < frameCapacity; j++)
            {
                replay.frames[i][j].position = readVector3(reader);
                replay.frames[i][j].rotationX = reader.ReadSingle();
                replay.frames[i][j].rotationY = reader.ReadSingle();
                replay.frames[i][j].forwardVelocity = reader.ReadSingle();
            }
        }

        replay.eventCount = reader.ReadInt32();
        if (!countFitsRemainingData(reader, replay.eventCount, 12)) { UnityEngine.Debug.Log("Invalid event count in replay: " + replay.eventCount); return null; }
        // Events round up instead, so 250 events give 3 packets whose last reads 50, and zero
        // events give no packets at all.
        int eventPacketAmount = (int)UnityEngine.Mathf.Ceil(replay.eventCount / (float)REPLAY_EVENT_PACKET);
        replay.events = new System.Collections.Generic.List<ReplayEventRecord[]>();
        for (int i = 0; i < eventPacketAmount; i++)
        {
            replay.events.Add(new ReplayEventRecord[REPLAY_EVENT_PACKET]);
            int eventAmount = i == eventPacketAmount - 1 ? replay.eventCount - i * REPLAY_EVENT_PACKET : REPLAY_EVENT_PACKET;
            for (int j = 0; j < eventAmount; j++)
            {
                replay.events[i][j].type = reader.ReadInt32();
                replay.events[i][j].data = reader.ReadInt32();
                replay.events[i][j].timestamp = reader.ReadSingle();
            }
        }

        replay.projectileDataCount = reader.ReadInt32();
        if (!countFitsRemainingData(reader, replay.projectileDataCount, 12)) { UnityEngine.Debug.Log("Invalid projectile data count in replay: " + replay.projectileDataCount); return null; }
        // For example, 45 vectors give 3 packets, and the last one reads 5.
        int projectileDataPacketCount = (int)UnityEngine.Mathf.Ceil(replay.projectileDataCount / (float)REPLAY_PROJECTILE_DATA_PACKET);
        replay.projectileData = new System.Collections.Generic.List<UnityEngine.Vector3[]>();
        for (int i = 0; i < projectileDataPacketCount; i++)
        {
            replay.projectileData.Add(new UnityEngine.Vector3[REPLAY_PROJECTILE_DATA_PACKET]);
            int projectileDataAmount = i == projectileDataPacketCount - 1 ? replay.projectileDataCount - i * REPLAY_PROJECTILE_DATA_PACKET : REPLAY_PROJECTILE_DATA_PACKET;
            for (int j = 0; j < projectileDataAmount; j++)
            {
                replay.projectileData[i][j] = readVector3(reader);
            }
        }

        // Closing the reader also closes the MemoryStream; any bytes after the projectile section
        // are left unread.
        reader.Close();

        UnityEngine.Debug.Log("Finish unpacking replay");

        return replay;
    }

    /// <summary>
    /// Writes the current session in the layout unpackReplay reads: the version int, waitTime, then
    /// for frames, events and projectile vectors a count followed by flat records. Packet
    /// boundaries are not stored, so only the counts define the layout.
    /// </summary>
    public static byte[] packageReplay()
    {
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

        writer.Write(2);

        writer.Write(replay.waitTime);

        writer.Write(replay.frameCount);
        for (int i = 0; i < replay.frameCount; i++)
        {
            ReplayFullFrame frame = replay.frames[i / REPLAY_FULL_FRAMES_PACKET][i % REPLAY_FULL_FRAMES_PACKET];
            writeVector3(writer, frame.position);
            writer.Write(frame.rotationX);
            writer.Write(frame.rotationY);
            writer.Write(frame.forwardVelocity);
        }

        writer.Write(replay.eventCount);
        for (int i = 0; i < replay.eventCount; i++)
        {
            ReplayEventRecord e = replay.events[i / REPLAY_EVENT_PACKET][i % REPLAY_EVENT_PACKET];
            writer.Write(e.type);
            writer.Write(e.data);
            writer.Write(e.timestamp);
        }

        writer.Write(replay.projectileDataCount);
        for (int i = 0; i < replay.projectileDataCount; i++)
        {
            writeVector3(writer, replay.projectileData[i / REPLAY_PROJECTILE_DATA_PACKET][i % REPLAY_PROJECTILE_DATA_PACKET]);
        }

        writer.Close();

        return stream.GetBuffer();
    }

    /// <summary>
    /// Returns -1 for objects without a LevelObjectId.
    /// </summary>
    public static int safeId(UnityEngine.GameObject gameObject)
    {
        LevelObjectId id = gameObject.GetComponent<LevelObjectId>();
        if (id == null) return -1;
        return id.id;
    }

    public static void reportEvent(ReplayEvent type, int data = 0)
    {
        // Nothing is recorded while playing, so replayed actions do not record themselves again.
        if (playing || !recording)
        {
            return;
        }

        ReplayEventRecord[] events;
        int packetIndex = replay.eventCount / REPLAY_EVENT_PACKET;
        // A new packet is added only when eventCount reaches a multiple of 100; at 100 events
        // packetIndex is 1 and equals Count, so a packet is appended.
        if (packetIndex < replay.events.Count)
        {
            events = replay.events[packetIndex];
        }
        else
        {
            events = new ReplayEventRecord[REPLAY_EVENT_PACKET];
            replay.events.Add(events);
        }
        int eventIndex = replay.eventCount % REPLAY_EVENT_PACKET;
        events[eventIndex].type = (int)type;
        events[eventIndex].data = data;
        // Timestamps are measured from the last level restart, not from the start of the session.
        events[eventIndex].timestamp = UnityEngine.Time.time - Game.restartTimestamp;
        ++replay.eventCount;
    }

    /// <summary>
    /// Rewrites the last event's data to the index this vector is about to take, which links a
    /// shooting event to its vector; with 3 vectors stored, the event's data becomes 3. At least
    /// one event must already be recorded.
    /// </summary>
    public static void attachProjectileDataToLastEvent(UnityEngine.Vector3 data)
    {
        if (!recording)
        {
            return;
        }

        int lastEventId = replay.eventCount - 1;
        replay.events[lastEventId / REPLAY_EVENT_PACKET][lastEventId % REPLAY_EVENT_PACKET].data = replay.projectileDataCount;
        UnityEngine.Vector3[] projectileDataPacket;
        int packetIndex = replay.projectileDataCount / REPLAY_PROJECTILE_DATA_PACKET;
        if (packetIndex < replay.projectileData.Count)
        {
            projectileDataPacket = replay.projectileData[packetIndex];
        }
        else
        {
            projectileDataPacket = new UnityEngine.Vector3[REPLAY_PROJECTILE_DATA_PACKET];
            replay.projectileData.Add(projectileDataPacket);
        }

        int projectileDataIndex = replay.projectileDataCount % REPLAY_PROJECTILE_DATA_PACKET;
        projectileDataPacket[projectileDataIndex] = data;
        ++replay.projectileDataCount;
    }

    /// <summary>
    /// Replaces any earlier session; counts start at 0 and the snapshot arrays are fresh.
    /// </summary>
    public static void startRecording(float waitTime)
    {
        replay = new ReplaySession();
        replay.waitTime = waitTime;
        replay.frames = new System.Collections.Generic.List<ReplayFullFrame[]>();
        replay.events = new System.Collections.Generic.List<ReplayEventRecord[]>();
        replay.projectileData = new System.Collections.Generic.List<UnityEngine.Vector3[]>();

        replay.positiveTravel = UnityEngine.Vector3.zero;
        replay.negativeTravel = UnityEngine.Vector3.zero;
        replay.startTime = System.DateTime.Now.Ticks / 10000L;

        playing = false;
        recording = true;
    }


    public static void endRecording()
    {
        // Returns before computing anything when no frames were recorded.
        if (replay.frameCount == 0)
        {
            return;
        }

        // The number of frames per snapshot; with 100 frames it is 12, so snapshots end at frames
        // 12, 24, … 84, and the eighth ends at 99.
        int snapshotIndex = replay.frameCount / SNAPSHOT_SIZE;

        for (int i = 1; i <= SNAPSHOT_SIZE; i++)
        {
            int index = i == SNAPSHOT_SIZE ? replay.frameCount - 1 : i * snapshotIndex;
            ReplayFullFrame lastFrame = replay.frames[index / REPLAY_FULL_FRAMES_PACKET][index % REPLAY_FULL_FRAMES_PACKET];
            replay.snapshotPositions[i - 1] = lastFrame.position;

            // Adds per-axis absolute differences between neighbouring frames from the snapshot's
            // start frame to its end frame, so the eighth covers frames 84 to 99, leftovers
            // included. With fewer than 8 frames, snapshotIndex is 0 and only the eighth snapshot
            // accumulates distance.
            for (int j = (i - 1) * snapshotIndex; j < index; j++)
            {
                int curr = j;
                int next = j + 1;
                ReplayFullFrame currFrame = replay.frames[curr / REPLAY_FULL_FRAMES_PACKET][curr % REPLAY_FULL_FRAMES_PACKET];
                ReplayFullFrame nextFrame = replay.frames[next / REPLAY_FULL_FRAMES_PACKET][next % REPLAY_FULL_FRAMES_PACKET];
                replay.snapshotDistances[i - 1] += UnityUtils.vectorAbs(currFrame.position - nextFrame.position);
            }
        }

        replay.endTime = System.DateTime.Now.Ticks / 10000L;

        recording = false;
    }

    public static byte[] replaySummary(ReplaySession replay)
    {
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
        // Writes a fixed header, then waitTime, the travel totals, eight position and distance
        // pairs, and the start and end times, without any frame data.
        writer.Write((byte)6);
        writer.Write((byte)6);
        writer.Write((byte)6);

        writer.Write((uint)1);
        writer.Write(replay.waitTime);

        writeVector3(writer, replay.positiveTravel);
        writeVector3(writer, replay.negativeTravel);
        for (int i = 0; i < SNAPSHOT_SIZE; i++)
        {
            writeVector3(writer, replay.snapshotPositions[i]);
            writeVector3(writer, replay.snapshotDistances[i]);
        }

        writer.Write(replay.startTime);
        writer.Write(replay.endTime);

        writer.Close();
        return stream.GetBuffer();
    }

    public static void record(UnityEngine.Vector3 position, float rotationX, float rotationY, float forwardVelocity)
    {
        if (!recording)
        {
            return;
        }

        ReplayFullFrame[] framePacket;

        // The delta is taken against the previously stored frame before the new one is appended.
        if (replay.frameCount > 0) {
            int prev = replay.frameCount - 1;
            ReplayFullFrame prevFrame = replay.frames[prev / REPLAY_FULL_FRAMES_PACKET][prev % REPLAY_FULL_FRAMES_PACKET];
            UnityEngine.Vector3 curVelocity = position - prevFrame.position;
            if (curVelocity.x > 0) { replay.positiveTravel.x += curVelocity.x; } else { replay.negativeTravel.x -= curVelocity.x; }
            if (curVelocity.y > 0) { replay.positiveTravel.y += curVelocity.y; } else { replay.negativeTravel.y -= curVelocity.y; }
            if (curVelocity.z > 0) { replay.positiveTravel.z += curVelocity.z; } else { replay.negativeTravel.z -= curVelocity.z; }
        }
        int packetIndex = replay.frameCount / REPLAY_FULL_FRAMES_PACKET;
        if (packetIndex < replay.frames.Count)
        {
            framePacket = replay.frames[packetIndex];
        }
        else
        {
            framePacket = new ReplayFullFrame[REPLAY_FULL_FRAMES_PACKET];
            replay.frames.Add(framePacket);
        }

        int frameIndex = replay.frameCount % REPLAY_FULL_FRAMES_PACKET;
        framePacket[frameIndex].position = position;
        framePacket[frameIndex].rotationX = rotationX;
        framePacket[frameIndex].rotationY = rotationY;
        framePacket[frameIndex].forwardVelocity = forwardVelocity;
        ++replay.frameCount;
    }

    /// <summary>
    /// True whenever playback is off; during playback it is true only inside the dispatch loop, so
    /// gameplay handlers that check it ignore live triggers and act only on replayed events.
    /// </summary>
    public static bool eventHandlingAllowed()
    {
        return dispatchingEventsSignal && playing || !playing;
    }

    /// <summary>
    /// Returns -1 unless playing.
    /// </summary>
    public static int projectileDataReadyForUseId()
    {
        if (!playing)
        {
            return -1;
        }
        else
        {
            return replayPlaybackProjectileDataId;
        }
    }

    public static UnityEngine.Vector3 projectileData(int id)
    {
        return replay.projectileData[id / REPLAY_PROJECTILE_DATA_PACKET][id % REPLAY_PROJECTILE_DATA_PACKET];
    }

    /// <summary>
    /// Advances playback time and wraps it at the recording length, frameCount*fixedDeltaTime; at
    /// least one frame must exist.
    /// </summary>
    public static void simulateStep(FPSInputController controller, float deltaTime)
    {
        float previousPlaybackTime = replayPlaybackTime;
        replayPlaybackTime = UnityEngine.Mathf.Repeat(replayPlaybackTime + deltaTime, replay.frameCount * UnityEngine.Time.fixedDeltaTime);
        // A drop in time means the playback wrapped: previous time is treated as 0, so the level
        // restarts and events dispatch again from the beginning. With a 10 s recording, 9.99 +
        // 0.02 wraps to 0.01.
        if (replayPlaybackTime - previousPlaybackTime < 0)
        {
            previousPlaybackTime = 0;
        }
        if (previousPlaybackTime == 0)
        {
            Game.restartLevel(-replay.waitTime);
            replayPlaybackEvent = 0;
            replayPlaybackGrounded = false;
        }
        // With fixedDeltaTime 0.02 and a playback time of 0.05, frame is 2 and lerpTime is 0.5,
        // halfway to frame 3.
        int frame = (int)(replayPlaybackTime / UnityEngine.Time.fixedDeltaTime);
        int currFrameForIndex = frame % replay.frameCount;
        ReplayFullFrame[] currFramePacket = replay.frames[currFrameForIndex / REPLAY_FULL_FRAMES_PACKET];
        int currFrameIndex = currFrameForIndex % REPLAY_FULL_FRAMES_PACKET;
        float lerpTime = (replayPlaybackTime - frame * UnityEngine.Time.fixedDeltaTime) / UnityEngine.Time.fixedDeltaTime;
        // Clamped so that the final frame interpolates with itself.
        int nextFrameForIndex = UnityEngine.Mathf.Min(currFrameForIndex + 1, replay.frameCount - 1);
        ReplayFullFrame[] nextFramePacket = replay.frames[nextFrameForIndex / REPLAY_FULL_FRAMES_PACKET];
        int nextFrameIndex = nextFrameForIndex % REPLAY_FULL_FRAMES_PACKET;
        ReplayFullFrame currFrame = currFramePacket[currFrameIndex];
        ReplayFullFrame nextFrame = nextFramePacket[nextFrameIndex];
        controller.transform.position = UnityEngine.Vector3.Lerp(currFrame.position, nextFrame.position, lerpTime);
        // Yaw turns the body and pitch turns the camera root.
        controller.transform.rotation = UnityEngine.Quaternion.Slerp(UnityEngine.Quaternion.Euler(0, currFrame.rotationX, 0), UnityEngine.Quaternion.Euler(0, nextFrame.rotationX, 0), lerpTime);
        controller.cameraRoot.transform.localRotation = UnityEngine.Quaternion.Slerp(UnityEngine.Quaternion.Euler(-currFrame.rotationY, 0, 0), UnityEngine.Quaternion.Euler(-nextFrame.rotationY, 0, 0), lerpTime);
        controller.rotationY = UnityEngine.Mathf.LerpAngle(currFrame.rotationY, nextFrame.rotationY, lerpTime);

        if (replayPlaybackGrounded)
        { 
            // Hand bobbing advances with the recorded forward velocity, only while grounded.
            controller.handMovementCounter += currFrame.forwardVelocity * deltaTime;
            controller.animateHandPosition();
        }

        dispatchingEventsSignal = true;
        // Dispatches events whose timestamp minus waitTime falls in (previous, current] and stops
        // at the first one outside that window.
        while (replayPlaybackEvent < replay.eventCount
            && replay.events[replayPlaybackEvent / REPLAY_EVENT_PACKET][replayPlaybackEvent % REPLAY_EVENT_PACKET].timestamp - replay.waitTime > previousPlaybackTime
            && replay.events[replayPlaybackEvent / REPLAY_EVENT_PACKET][replayPlaybackEvent % REPLAY_EVENT_PACKET].timestamp - replay.waitTime <= replayPlaybackTime)
        {
            ReplayEventRecord currentEvent = replay.events[replayPlaybackEvent / REPLAY_EVENT_PACKET][replayPlaybackEvent % REPLAY_EVENT_PACKET];

            if (currentEvent.type == (int)ReplayEvent.SHOOT_FIREBALL)
            {
                // The id is set before firing so the shooting code can fetch its vector through
                // projectileDataReadyForUseId.
                replayPlaybackProjectileDataId = currentEvent.data;
                controller.shootFireball();
            }
            else if (currentEvent.type == (int)ReplayEvent.SHOOT_FIREBALL_FROM_SIDE)
            {
                replayPlaybackProjectileDataId = currentEvent.data;
                controller.doFire2();
            }
            else if (currentEvent.type == (int)ReplayEvent.GRAVITY_TOGGLE)
            {
                controller.gravityPower(currentEvent.data == 1);
            }
            else if (currentEvent.type == (int)ReplayEvent.TRIGGER_OBJECTS_ACTIVATION_TRIGGER)
            {
                // data is the Game.levelObjects index recorded through safeId.
                Game.levelObjects[currentEvent.data].GetComponentInChildren<TriggerObject>().activate();
            }
            else if (currentEvent.type == (int)ReplayEvent.RING_TRIGGER)
            {
                Game.levelObjects[currentEvent.data].GetComponent<RingTrigger>().passThrough(controller);
            }
            else if (currentEvent.type == (int)ReplayEvent.DISAPPEARED_PLATFORM_GRAB)
            {
                controller.pickupPowerup(Game.levelObjects[currentEvent.data].GetComponent<Powerup>(), false);
            }
            else if (currentEvent.type == (int)ReplayEvent.VISIBLE_PLATFORM_GRAB)
            {
                controller.pickupPowerup(Game.levelObjects[currentEvent.data].GetComponent<Powerup>(), true);
            }
            else if (currentEvent.type == (int)ReplayEvent.GHOST_PLATFORM_PATH_FAIL)
            {
                Game.levelObjects[currentEvent.data].GetComponent<GhostPlatform>().forceDestroy();
            }
            else if (currentEvent.type == (int)ReplayEvent.CRACKED_PLATFORM_FALL)
            {
                Game.levelObjects[currentEvent.data].GetComponent<CrackedPlatform>().destroy();
            } 
            else if (currentEvent.type == (int)ReplayEvent.SPAWNED_PLATFORM_FALL)
            {
                Game.levelObjects[currentEvent.data].GetComponent<SpawnedPlatform>().forceDestroy();
            }
            else if (currentEvent.type == (int)ReplayEvent.GROUND_START)
            {
                controller.performLand(currentEvent.data == 1, -1);
                replayPlaybackGrounded = true;
            }
            else if (currentEvent.type == (int)ReplayEvent.GROUND_END)
            {
                replayPlaybackGrounded = false;
            }
            else if (currentEvent.type == (int)ReplayEvent.SHADOW_WORLD_TOGGLE)
            {
                controller.shadowWorldPower(currentEvent.data == 1);
            }
            else if (currentEvent.type == (int)ReplayEvent.ROAR)
            {
                controller.roarPower((RoarEvent)currentEvent.data);
            }
            else if (currentEvent.type == (int)ReplayEvent.ROCKET)
            {
                controller.rocketPower();
            }
            ++replayPlaybackEvent;
        }
        dispatchingEventsSignal = false;
    }

    public static void playFromStart()
    {
        replayPlaybackGrounded = false;
        playing = true;
        replayPlaybackTime = 0;
        // Playback time 0 lines up with a level restarted at -waitTime.
        Game.restartLevel(-replay.waitTime);
    }

    public static void stopPlayback()
    {
        playing = false;
        replayPlaybackGrounded = false;
    }
}
