/*
 * Checks that a replay recorded through the static Replay calls survives packageReplay and
 * unpackReplay. Each test resets the engine on a new data folder, records between startRecording
 * and endRecording, then compares the unpacked session with Replay.replay. The last test cuts the
 * package short at several points and expects unpackReplay to give null.
 */
using System;
using UnityEngine;
using Xunit;

public class ReplayTests
{
	static void recordFrames(int from, int to)
	{
		for (int i = from; i < to; i++)
		{
			// Each frame's values are derived from i, so any two frames differ and a swapped or
			// shifted frame fails the comparison.
			Replay.record(new Vector3(i * 0.5f, 2f - i, i * 3f), i * 10f, -i, i * 0.25f);
		}
	}

	static byte[] withoutSlack(byte[] package)
	{
		Replay.ReplaySession recorded = Replay.replay;
		// The package layout is a 12-byte header, 24 bytes per frame, a count plus 12 bytes per
		// event, then a count plus 12 bytes per projectile entry; with 3 frames, 1 event and 1
		// entry that is 12+72+4+12+4+12 = 116 bytes.
		int length = 4 + 4 + 4 + recorded.frameCount * 24 + 4 + recorded.eventCount * 12 + 4 + recorded.projectileDataCount * 12;
		return package.AsSpan(0, length).ToArray();
	}

	[Fact]
	public void RecordedEventsComeBackAsThePlaybackActions()
	{
		UnityEngine.StandIn.Engine.Reset(HostRun.NewDataDir());
		Replay.startRecording(0.5f);
		recordFrames(0, 2);
		Replay.reportEvent(ReplayEvent.FIRE1);
		Replay.reportEvent(ReplayEvent.GRAVITY_POWER, 1);
		recordFrames(2, 4);
		Replay.reportEvent(ReplayEvent.ON_LAND, 1);
		Replay.reportEvent(ReplayEvent.FLIP, 0);
		Replay.reportEvent(ReplayEvent.UNGROUND);
		Replay.reportEvent(ReplayEvent.FIRE2);
		Replay.attachProjectileDataToLastEvent(new Vector3(0f, 1f, -2f));
		recordFrames(4, 6);
		Replay.endRecording();
		Replay.ReplaySession recorded = Replay.replay;

		Replay.ReplaySession played = Replay.unpackReplay(Replay.packageReplay());

		// The expected data value for each of the six events, in the order they were reported.
		int[] data = { 0, 1, 1, 0, 0, 0 };
		Assert.Equal(data.Length, played.eventCount);
		for (int i = 0; i < data.Length; i++)
		{
			Assert.Equal(recorded.events[0][i].type, played.events[0][i].type);
			Assert.Equal(data[i], played.events[0][i].data);
			Assert.Equal(recorded.events[0][i].timestamp, played.events[0][i].timestamp);
		}
		// projectileData is called only after the unpacked session becomes Replay.replay.
		Replay.replay = played;
		Assert.Equal(new Vector3(0f, 1f, -2f), Replay.projectileData(played.events[0][5].data));
		Assert.Equal(0.5f, played.waitTime);
		Assert.Equal(6, played.frameCount);
		for (int i = 0; i < 6; i++)
		{
			Assert.Equal(recorded.frames[0][i], played.frames[0][i]);
		}
	}

	[Fact]
	public void AReplayOfAWholeMinuteKeepsItsEvents()
	{
		UnityEngine.StandIn.Engine.Reset(HostRun.NewDataDir());
		Replay.startRecording(0f);
		Replay.reportEvent(ReplayEvent.FIRE1);
		Replay.reportEvent(ReplayEvent.ON_LAND, 1);
		recordFrames(0, 3600);
		Replay.endRecording();
		Replay.ReplaySession recorded = Replay.replay;

		Replay.ReplaySession played = Replay.unpackReplay(Replay.packageReplay());

		Assert.Equal(2, played.eventCount);
		// The ON_LAND report is expected to come back with the GROUND_START type.
		Assert.Equal((int)ReplayEvent.GROUND_START, played.events[0][1].type);
		Assert.Equal(recorded.frames[59][59], played.frames[59][59]);
	}

	[Fact]
	public void AReplayCutShortIsRejected()
	{
		UnityEngine.StandIn.Engine.Reset(HostRun.NewDataDir());
		Replay.startRecording(0f);
		recordFrames(0, 3);
		Replay.reportEvent(ReplayEvent.FIRE2);
		Replay.attachProjectileDataToLastEvent(Vector3.up);
		Replay.endRecording();
		byte[] data = withoutSlack(Replay.packageReplay());
		// Here eventsEnd is 12+72+4+12 = 100, so the cuts below end inside the third frame (60
		// bytes), inside the only event (99) and inside the projectile data (115).
		int eventsEnd = 12 + 3 * 24 + 4 + 12;

		Assert.NotNull(Replay.unpackReplay(data));
		Assert.Null(Replay.unpackReplay(data.AsSpan(0, 12 + 2 * 24).ToArray()));
		Assert.Null(Replay.unpackReplay(data.AsSpan(0, eventsEnd - 1).ToArray()));
		Assert.Null(Replay.unpackReplay(data.AsSpan(0, data.Length - 1).ToArray()));
	}
}
