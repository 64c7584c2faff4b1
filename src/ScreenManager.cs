using UnityEngine;

//Shows one screen at a time: the current one exits before the next is made.
public class ScreenManager : MonoBehaviour 
{
	public string userdata;
	GUIItemsManager mCurrentScreen;
	string mNextScreen;
	
	public void LoadScreen(string name)
	{
		if(mCurrentScreen != null && (mCurrentScreen.State == eGUI_ITEMS_MANAGER_STATE.Enter || mCurrentScreen.State == eGUI_ITEMS_MANAGER_STATE.Settled))
		{
			mNextScreen = name;
			mCurrentScreen.State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		}
		else
			CreateScreen(name);
	}
	
	//the current screen has left: destroy it and make the next
	void OnExitComplete()
	{
		Destroy(mCurrentScreen.gameObject);
		CreateScreen(mNextScreen);
	}
	
	void CreateScreen(string name)
	{
		GameObject go = (GameObject)Instantiate(Resources.Load(name));
		mCurrentScreen = go.GetComponent<GUIItemsManager>();
		mCurrentScreen._screenManager = this;
		mCurrentScreen.onExitCompleteCallBack = OnExitComplete;
	}
	
	public void DisableInput()
	{
		mCurrentScreen._isInputEnabled = false;
	}
	
	public void EnableInput()
	{
		mCurrentScreen._isInputEnabled = true;
	}
}
