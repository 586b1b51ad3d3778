using UnityEngine;
using System.Collections;

//This class defines the behavior of a Mission Location on the arcade map. This is tied in with the actual in game story mode missions.
public class MapInteractiveLocation : MonoBehaviour {
	
	//The LevelState.cs manager script contains an enummeration of levels numbered from 0 to n where n is the latest implemented level number.
	//This format allows for easy index searching and reference to a particular level and all its information.
	public LevelState.LEVEL level;//This formatting here allows us to sift through the levels and select the current level from the dropdown menu

	public string levelToLaunchName;//A string that contains the name of the level scene to load.
	public SpriteText levelLabel;//The visual form of this Location.
	public SpriteBase alertIcon;//The image associated with this location to display when somethings a miss.
	public GameObject starsCounter;
	public PackedSprite starIcon;
	public SpriteText levelStars;

	public int maxStars;

	public MapLocationSettings defaultSettings;//This is some misc information about the level.
	/// <summary>
	/// Checked in array order. The first entry whose progLV equals the story progress wins.
	/// </summary>
	public MapLocationProgLevels[] progLvs;

	//Default values
	private MapLocationSettings finalSettings;

	//The player must progress to a point in the story before they can unlock this map location.
	public int unlockedAtProgLevel;

	//Manually lock this map location at specific progression story cycles.
	public int[] lockAtSpecificProgLevels;//a list of story progression numbers to lock the based on our save manager 

	////////////////////////////////////////////////////////////////////////////////////////////////////////////
	//Cached stuff
	private GameObject myGameObject;
	private Transform myTransform;
	/// <summary>
	/// Overwritten in Awake by the UIRadioBtn on this object.
	/// </summary>
	public UIRadioBtn radioButton;
	private Mission levelMission;
	private bool locationSelected = false;

	//Visual Effect information
	public bool alertState = false;//This variable dictates the display of the alert icon. Turns it on or off.
	private FadeSprite locationFlashAnim;
	private AnimateScale locationScaleAnim;
	
	/// <summary>
	/// Hooks Select to the radio button. finalSettings starts as defaultSettings until CheckProgLv
	/// picks other settings.
	/// </summary>
	void Awake()
	{
		//Cache components
		radioButton = GetComponent<UIRadioBtn>();//radio button to check if this location is selected
		if(radioButton)
		{
			radioButton.SetValueChangedDelegate(Select);
		}
		myGameObject = gameObject;
		myTransform = myGameObject.GetComponent<Transform>();

		//Set up final settings default values
		finalSettings = defaultSettings;
	}

	IEnumerator Start()
	{
		//wait until everything is initialized
		yield return null;

		if(alertIcon)
		{
			//Hide the alert icon initially.
			alertIcon.Hide(true);
		}

		//Hide star icons
		starIcon.Hide(true);
		levelStars.Hide(true);
		levelStars.Text = string.Empty;

		//Special settup at the start
		radioButton.scriptWithMethodToInvoke = GlobalPointers.Instance.mapController;
		// Together with the line above, pressing the button also calls StartTravelButtonFlashing
		// on the map controller.
		radioButton.methodToInvoke = "StartTravelButtonFlashing";
	}

	//This method is called by the radio button.
	public void Select(IUIObject boton)
	{
		// The selected branch runs only on the first call while the button is on. Any other call
		// takes the else branch and clears the selection display.
		if(radioButton.Value && locationSelected == false)
		{
			//Inform the the map that this location was selected.
			SendMessageUpwards("SelectLocation",this);//inform the map 

			//set flag
			locationSelected = true;

			//Display star score stuff
			starIcon.Hide(false);
			// The text set below reads collected/max. For example, 2 collected with maxStars 3
			// shows "2/3". The numeric value of level indexes collectedStars.
			levelStars.Hide(false);

			//Number of stars collected from save settings
			levelStars.Text = LoadSaveController.Instance.gameData.collectedStars[(int)level] +"/"+maxStars;//just a quick way to get to the stars
						

			//Change label color
			levelLabel.Color = Color.white;

			//Adjust depth
			myTransform.localPosition = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y,-1.4f);
		}
		else
		{
			//reset flag
			locationSelected = false;
			//no labels if we are not selected
			starIcon.Hide(true);
			levelStars.Hide(true);
			// Below, the depth returns to -0.5 only while the alert icon is hidden. With the alert
			// showing, the location keeps its current depth.
			levelStars.Text = string.Empty;
			//reset label color
			levelLabel.Color = Color.black;

			//Adjust depth
			if(alertIcon.IsHidden())
                myTransform.localPosition = new Vector3(myTransform.localPosition.x, myTransform.localPosition.y,-0.5f);
		}
	}

	/// <summary>
	/// The alert and star icons start hidden here. Select and RefreshAlertState reveal them again.
	/// </summary>
	public void EnableMapLocation()
	{
		radioButton.Hide(false);
		levelLabel.Hide(false);
		radioButton.controlIsEnabled = true;
		//reset alert icon
		alertIcon.Hide(true);
		//reset stars
		starIcon.Hide(true);
		levelStars.Hide(true);
	}

	public void DisableMapLocation()
	{
		radioButton.Hide(true);
		levelLabel.Hide(true);
		radioButton.controlIsEnabled = false;
		//reset alert icon
		alertIcon.Hide(true);
		//reset stars
		starIcon.Hide(true);

		levelStars.Hide(true);
		levelStars.Text = string.Empty;
	}

	/// <summary>
	/// For the location the player is already at. The button is disabled, and the star count goes
	/// to the map controller instead of this label.
	/// </summary>
	public void SetCurrentLocationState()
	{
		//Marks this location as the current location.
		radioButton.controlIsEnabled = false;//no instant level loading if we are already there
		//reset alert icon
		alertIcon.Hide(true);

		//set stars to total
		GlobalPointers.Instance.gameUI.mapController.SetCurrentStarCount(LoadSaveController.Instance.gameData.collectedStars[(int)level],maxStars);

		starIcon.Hide(true);

		levelStars.Hide(true);
		levelStars.Text = string.Empty;

	}

	/// <summary>
	/// Fades the button alpha from 1 to 0 and back (pingPong) until StopFlashLocation. Each call
	/// creates a new animation object.
	/// </summary>
	public void StartFlashLocation()
	{
		locationFlashAnim =  new FadeSprite();
		locationFlashAnim.Start(radioButton,EZAnimation.ANIM_MODE.By,new Color(radioButton.color.r,radioButton.color.g,radioButton.color.b,1f),new Color(radioButton.color.r,radioButton.color.g,radioButton.color.b,0f),EZAnimation.linear, -.5f,0.0f,null,null);
		locationFlashAnim.pingPong = true;
	}

	/// <summary>
	/// Restores full alpha even when no flash was started.
	/// </summary>
	public void StopFlashLocation()
	{
		if(locationFlashAnim != null)
		{
			locationFlashAnim.Stop();
		}
		radioButton.SetColor(new Color(radioButton.color.r,radioButton.color.g,radioButton.color.b,1f));
	}

	//Checks what progression level we are at in story mode and setting the MapLocation information according to the story level
	public void CheckProgLv()
	{
		// Order of precedence: a lock entry wins, then an exact progLvs match with its own
		// settings, then the unlock threshold with defaultSettings. For example, with
		// unlockedAtProgLevel 2, progress 5 and lockAtSpecificProgLevels {5}, the location is
		// disabled.
		int x  = LoadSaveController.Instance.gameData.storyProgress;

       for(int i = 0; i < lockAtSpecificProgLevels.Length;i++)
       {
		  if(x == lockAtSpecificProgLevels[i])
		  {
		    DisableMapLocation();
			return;
		   }
		}

		for(int i = 0; i < progLvs.Length;i++)
		{
			if(x == progLvs[i].progLV)
			{
				EnableMapLocation();
				finalSettings = progLvs[i].settings;
				return;
			}
		}
		
		//if were past the progression sequence turn on the map location and return
		if(x >= unlockedAtProgLevel)
		{
		   // Progress equal to unlockedAtProgLevel already counts as unlocked.
		   EnableMapLocation();
	  	}
          else
		   {
		 	DisableMapLocation();
			// This early return leaves finalSettings as it was before the call.
			return;
		   }

		//otherwise use default settings for this location.
		finalSettings = defaultSettings;
	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	public UIRadioBtn GetRadioButton()
	{
		return radioButton;
	}

	public MapLocationSettings GetSettings()
	{
		return finalSettings;
	}

	public void UpdateAlertState()
	{
		// Started by name, so it can be stopped with StopCoroutine("RefreshAlertState").
		StartCoroutine("RefreshAlertState");
	}

	public IEnumerator RefreshAlertState()
	{
		//needed so the radio button value switch has a chance to evaluate
		yield return null;

		yield return null;

		// A false alertState leaves the icon as it is. Only a true state shows it.
		if(alertState)
		{
			alertIcon.Hide(!alertState);
		}

		if(locationSelected)
		{
			//reveal star icons again
			starIcon.Hide(false);
			levelStars.Hide(false);
		}
		// The alert animation starts one frame after the icon is shown.
		yield return null;

		if(alertState)
		{
			alertIcon.PlayAnim(0);
		}
	}
}
