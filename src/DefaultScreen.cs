using UnityEngine;

public class DefaultScreen : GUIItemsManager 
{


	void Start () 
	{

		Init();
	}
	
	//When this state is entered change to Exit and create a delegate to say the same.
	public override void OnEntryAnimationCompleted()
	{
		// This splash screen leaves as soon as it has finished entering.
		State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		onExitCompleteCallBack = CustomDestroy;
	}
	
	//when the exit animation is completed Load the MainMenuscreen
	public override void OnExitAnimationCompleted()
	{
		// After the splash, the main menu loads and a full-screen ad is requested.
		GameManager._instance._MainScreenManager.LoadScreen("MainMenuScreen");
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,string.Empty,null);
	}
	
	//destroy the screen when called
	void CustomDestroy()
	{
		Destroy(this.gameObject);
	}
}
