using UnityEngine;

public class TrainLouis : MonoBehaviour {

	public TrainMove train;//script on train object
	public ParticleEmitter chimenea;
	
	public float rescueTimer = 320;
	public AudioSource trainSoundFX;
	private bool messageGameOver;
	
	private string[] messages;
	private int currentMessageIndex;
	private float repeatRate;
	
	void Awake () 
	{
		messages = new string[3];
		
		messages[0] = "Quickly! get to Louis, time is running short";
		messages[1] = "Hurry! the train will be here shortly";
		messages[2] = "The train is here! Save Louis!";
		
		repeatRate = rescueTimer/(messages.Length+1);
	}
	
	void Start()
	{
		Invoke("TrainStart", rescueTimer - 20 );// la idea para que el tren estė aparezca 20 segundos antes que se cumpla el tiempo
		rescueTimer += Time.time;
		
		GlobalPointers.Instance.playerHUD.hudTimer.ShowTimer();
		GlobalPointers.Instance.playerHUD.hudTimer.HideBest();
	}

	void Update () 
	{
		float remainingTime = rescueTimer - Time.time;
		
		if(remainingTime >= 0)
		{
			//show the remaining time
			GlobalPointers.Instance.playerHUD.hudTimer.SetTimer(remainingTime);
		}
		
		
		if( remainingTime <= 10)//cambiar el color cuando quede poco tiempo
		{
			GlobalPointers.Instance.playerHUD.hudTimer.ScaleTimer();
			GlobalPointers.Instance.playerHUD.hudTimer.SetTimerColor(Color.red);
		}
		
		if (remainingTime < 0 && !messageGameOver)//si se acaba el tiempo
		{
			CancelShowMessage();
			GlobalPointers.Instance.gameUI.gameOverMenu.ShowGameOverMenu();
			messageGameOver = true;
		}
	}
	
	void MissionStarted()
	{
		InvokeRepeating("ShowMessage",repeatRate,repeatRate);//llama a varios mensajes seguidos
	}
	
	void TrainStart()
	{
		train.enabled = true;//cuando se acabe el tiempo se activa el tren
		chimenea.emit = true;//humo de la chimenea
		trainSoundFX.Play();//to que le mete el punto dramatico
	}
	
	void ShowMessage()
	{
		GlobalPointers.Instance.gameUI.hudMessage.SetHUDMessage(messages[currentMessageIndex++]);
		GlobalPointers.Instance.gameUI.hudMessage.ShowHUDMessage();
		Invoke("HideMessage", 5);
		
		if(currentMessageIndex >= messages.Length)
		{
			CancelInvoke("ShowMessage");//cancela cuando ya han aparecido todos los mensajes, eso hara que se cancelen
		}
	}
	
	private void HideMessage()
	{
		GlobalPointers.Instance.gameUI.hudMessage.HideHUDMessage();
	}
	
	void CancelShowMessage()
	{
		CancelInvoke("ShowMessage");//metodo que se puede llamar para cancelar los mensajes
	}
}
