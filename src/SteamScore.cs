/*
 * One score entry: a Steam id, time, place, replay UGC handle, hardcore flag and extra bytes.
 */
using System;

public struct SteamScore
{
	public Steamworks.CSteamID id;
	public int time;
	public int place;
	public UInt64 replayUGC;
	public bool speedrunHardcore;
	public byte[] info;
}
