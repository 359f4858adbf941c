// Stand-in for the screen fader, a renderer's part: it keeps the fade's target and time and draws nothing.
public class Fader
{
	public static readonly Fader Instance = new Fader();
	// 1 is black, 0 clear.
	public float targetAlpha;
	public float fadeTime;

	public void FadeIn(float time)
	{
		targetAlpha = 1;
		fadeTime = time;
	}

	public void FadeOut(float time)
	{
		targetAlpha = 0;
		fadeTime = time;
	}
}
