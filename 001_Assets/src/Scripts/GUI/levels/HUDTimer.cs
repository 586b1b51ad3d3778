/*
 * Time has two parts: elapsedTime holds what was counted before the last pause, and while
 * counting, the span since countStartTime is added on top. PauseTimer folds the running span into
 * elapsedTime. ResumeTimer restarts the span only between StartTimer and StopTimer.
 */
using UnityEngine;

///<summary>
///mm:ss timer of the timed quick play and bounty missions, paused during dialogs, with the best time beside it.
///SetTimer shows any time (TrainLouis drives it as a countdown).
///</summary>
public class HUDTimer : MonoBehaviour {
	
	public SpriteText minText;
	public SpriteText secText;
	public SpriteText bestText;
	
	private const float timerScale = 1.5f;
	
	/// <summary>
	/// running spans StartTimer to StopTimer. counting is running and not paused.
	/// </summary>
	private bool running = false;
	private bool counting = false;
	private float elapsedTime;
	private float countStartTime;
	
	private Vector3 normalScale;
	
	void Awake() {
		normalScale = transform.localScale;
		HideTimer();
		HideBest();
	}
	
	void Update() {
		if(counting) {
			SetTimer(GetElapsedTime());
		}
	}
	
	public void StartTimer() {
		running = true;
		counting = true;
		elapsedTime = 0;
		countStartTime = Time.time;
		
		// Undoes ScaleTimer and any color set during a previous run.
		transform.localScale = normalScale;
		SetTimerColor(Color.white);
		SetTimer(0);
		ShowTimer();
	}
	
	public void StopTimer() {
		// Pausing first freezes elapsedTime, so GetElapsedTime still returns the final time after
		// the stop.
		PauseTimer();
		running = false;
		HideTimer();
		HideBest();
	}
	
	public void PauseTimer() {
		if(counting) {
			elapsedTime = GetElapsedTime();
			counting = false;
			SetTimer(elapsedTime);
		}
	}
	
	public void ResumeTimer() {
		if(running && !counting) {
			countStartTime = Time.time;
			counting = true;
		}
	}
	
	public float GetElapsedTime() {
		if(counting) {
			return elapsedTime + Time.time - countStartTime;
		}
		return elapsedTime;
	}
	
	public void ShowTimer() {
		minText.Hide(false);
		secText.Hide(false);
	}
	
	void HideTimer() {
		minText.Hide(true);
		secText.Hide(true);
	}
	
	public void SetTimer(float time) {
		minText.Text = MinutesText(time);
		secText.Text = SecondsText(time);
	}
	
	public void SetTimerColor(Color color) {
		minText.SetColor(color);
		secText.SetColor(color);
	}
	
	public void ScaleTimer() {
		transform.localScale = normalScale * timerScale;
	}
	
	public void SetBest(float time) {
		// A time of zero or less hides the label instead.
		if(time > 0) {
			bestText.Text = "Best " + MinutesText(time) + ":" + SecondsText(time);
			bestText.Hide(false);
		} else {
			HideBest();
		}
	}
	
	public void HideBest() {
		bestText.Hide(true);
	}
	
	/// <summary>
	/// Minutes are truncated and not capped at 59. For example, 125.7 s gives "02", and SecondsText
	/// gives (int)(125.7 - 120) = 5, shown as "05".
	/// </summary>
	string MinutesText(float time) {
		int mins = (int)(time / 60f);
		return string.Format("{0:00}", mins);
	}
	
	string SecondsText(float time) {
		int mins = (int)(time / 60f);
		int seconds = (int)(time - mins * 60);
		return string.Format("{0:00}", seconds);
	}
}
