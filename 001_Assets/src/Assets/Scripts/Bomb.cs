using UnityEngine;

///<summary>
///An objective bomb. StartTimer (StartBombTimerOnTriggerEnter) starts its countdown on the HUD timer.
///The player disarms it with the interaction button (StartInteraction): "BombDissabled" goes to the scripts on this object
///(StartWaveOnBombDisabled, StopWavesOnBombDisabled, ToggleOnBombDissabled). If the time runs out it is game over.
///</summary>
public class Bomb : MonoBehaviour
{
	public float time = 60;
	public string gameOverMessage = "The bomb exploded";

	private bool timerRunning;
	private bool dissabled;
	private bool exploded;
	private float explodeTime;

	public void StartTimer()
	{
		if(timerRunning || dissabled || exploded)
			return;

		timerRunning = true;
		explodeTime = Time.time + time;

		GlobalPointers.Instance.playerHUD.hudTimer.ShowTimer();
		GlobalPointers.Instance.playerHUD.hudTimer.HideBest();
		GlobalPointers.Instance.playerHUD.hudTimer.SetTimer(time);
	}

	void Update()
	{
		if(!timerRunning)
			return;

		float remainingTime = explodeTime - Time.time;

		GlobalPointers.Instance.playerHUD.hudTimer.SetTimer(Mathf.Max(remainingTime, 0));

		if(remainingTime <= 10)
		{
			GlobalPointers.Instance.playerHUD.hudTimer.ScaleTimer();
			GlobalPointers.Instance.playerHUD.hudTimer.SetTimerColor(Color.red);
		}

		if(remainingTime <= 0)
			Explode();
	}

	void StartInteraction()
	{
		if(dissabled || exploded)
			return;

		dissabled = true;

		if(timerRunning)
		{
			timerRunning = false;
			GlobalPointers.Instance.playerHUD.hudTimer.SetTimerColor(Color.white);
			GlobalPointers.Instance.playerHUD.hudTimer.StopTimer();
		}

		SendMessage("BombDissabled", SendMessageOptions.DontRequireReceiver);
	}

	void Explode()
	{
		timerRunning = false;
		exploded = true;

		GlobalPointers.Instance.gameUI.gameOverMenu.SetGameOverText(gameOverMessage);
		GlobalPointers.Instance.gameUI.gameOverMenu.ShowGameOverMenu();
	}
}
