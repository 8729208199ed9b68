/// <summary>
/// Game-wide settings. VideoAppear is 1 while items can be unlocked by watching a video.
/// </summary>
public static class GlobalValue {
	public static int VideoAppear = 1;
}
