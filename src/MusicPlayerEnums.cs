/// <summary>
/// Enums for playback state, repeat mode and shuffle mode, where 0 means Default for the last two.
/// </summary>
public enum MP_MusicPlaybackState {
	Stopped = 0,
	Playing = 1,
	Paused = 2,
	MPMInterrupted = 3,
	SeekingForward = 4,
	SeekingBackward = 5
}

public enum MP_MusicRepeatMode {
	Default = 0,
	None = 1,
	One = 2,
	All = 3
}

public enum MP_MusicShuffleMode {
	Default = 0,
	Off = 1,
	Songs = 2,
	Albums = 3
}
