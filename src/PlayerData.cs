/*
 * Serializable player progress: level counters, score, game mode, location, plus array forms of
 * the three level counters.
 */
using System;

[Serializable]
public struct PlayerData {
	public int LevelCurrent;
	public int LevelEnded;
	public int LevelMax;
	public int Score;
	public int GAMEMODE;
	public int Location;
	public int[] LevelsCurrent;
	public int[] LevelsEnded;
	public int[] LevelsMax;
}
