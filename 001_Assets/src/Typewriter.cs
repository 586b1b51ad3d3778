/*
 * Write clears the label and starts the reveal. Update grows a fractional count and shows that
 * many leading characters. ForceFinish shows the whole text and sets Completed.
 */
using UnityEngine;

///<summary>
///Reveals text into the SpriteText on this object a few characters at a time.
///</summary>
public class Typewriter : MonoBehaviour
{
	public string text;
	public float charactersPerSecond = 20;

	private SpriteText label;
	/// <summary>
	/// A float so that fractions accumulate: at 20 per second and 30 fps, each frame adds about
	/// 0.67.
	/// </summary>
	private float shownCharacters;
	private bool completed = true;

	public bool Completed
	{
		get { return completed; }
	}

	void Awake()
	{
		label = GetComponent<SpriteText>();
	}

	public void Write()
	{
		shownCharacters = 0;
		completed = false;
		label.Text = string.Empty;

		if(string.IsNullOrEmpty(text))
			ForceFinish();
	}

	public void ForceFinish()
	{
		completed = true;
		label.Text = text;
	}

	void Update()
	{
		if(completed)
			return;

		shownCharacters += charactersPerSecond * Time.deltaTime;

		if(shownCharacters >= text.Length)
			ForceFinish();
		else
			label.Text = text.Substring(0, (int)shownCharacters);
	}
}
