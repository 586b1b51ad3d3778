using UnityEngine;

public class TrainLouisComplete : MonoBehaviour 
{
	public TrainLouis trainLouis;
	
	private void ShowMissionCompleteMenu()
	{	
		trainLouis.SendMessage("CancelShowMessage");//cancela los mensajes al acabar la misión de Louis
		trainLouis.enabled = false;//detiene la cuenta atrás, Louis ya está a salvo
	}

}
