/// <summary>
/// Audio settings of the endless rider: 1 = on.
/// </summary>
public class MyAudioSettings
{
	public static int soundEffects = 1;
	public static int background = 1;
}
