using UnityEngine;

//Base of every screen: it enters, settles, takes taps and the back key, then exits.
public class GUIItemsManager : MonoBehaviour 
{
	public delegate void ExitCompleteCallBack();
	public ExitCompleteCallBack onExitCompleteCallBack;
	public ScreenManager _screenManager;
	public bool _isInputEnabled = true;
	protected eGUI_ITEMS_MANAGER_STATE meState;
	GUIItem mPressedItem;
	
	public eGUI_ITEMS_MANAGER_STATE State
	{
		get { return meState; }
		set
		{
			meState = value;
			if(meState == eGUI_ITEMS_MANAGER_STATE.Enter)
				PlayAnims<MenuItemEntryAnim>();
			else if(meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
				PlayAnims<MenuItemExitAnim>();
		}
	}
	
	//the children of the screen are its items
	public void Init()
	{
		State = eGUI_ITEMS_MANAGER_STATE.Enter;
	}
	
	void Update()
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Enter && AnimsDone<MenuItemEntryAnim>())
		{
			meState = eGUI_ITEMS_MANAGER_STATE.Settled;
			OnEntryAnimationCompleted();
		}
		else if(meState == eGUI_ITEMS_MANAGER_STATE.Exiting && AnimsDone<MenuItemExitAnim>())
		{
			OnExitAnimationCompleted();
			meState = eGUI_ITEMS_MANAGER_STATE.ExitComplete;
			if(onExitCompleteCallBack != null)
				onExitCompleteCallBack();
		}
		if(_isInputEnabled)
			HandleInput();
	}
	
	//a tap selects the active item under it, the back key goes to a settled screen
	void HandleInput()
	{
		if(Input.GetMouseButtonDown(0))
		{
			for(int i = 0; i < transform.childCount; i++)
			{
				GUIItem item = transform.GetChild(i).GetComponent<GUIItem>();
				if(item != null && item.gameObject.activeSelf && item.guiTexture.HitTest(Input.mousePosition))
				{
					mPressedItem = item;
					item.OnPressed(true);
				}
			}
		}
		else if(Input.GetMouseButtonUp(0) && mPressedItem != null)
		{
			GUIItem item = mPressedItem;
			mPressedItem = null;
			item.OnPressed(false);
			OnSelectedEvent(item);
		}
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && Input.GetKeyDown(KeyCode.Escape))
			OnBackButton();
	}
	
	void PlayAnims<T>() where T : MenuItemAnim
	{
		for(int i = 0; i < transform.childCount; i++)
		{
			T anim = transform.GetChild(i).GetComponent<T>();
			if(anim != null && anim.gameObject.activeSelf)
				anim.Play();
		}
	}
	
	//only the animations of items still shown count
	bool AnimsDone<T>() where T : MenuItemAnim
	{
		for(int i = 0; i < transform.childCount; i++)
		{
			T anim = transform.GetChild(i).GetComponent<T>();
			if(anim != null && anim.gameObject.activeSelf && anim._state == ActionState.ActionRun)
				return false;
		}
		return true;
	}
	
	public virtual void OnSelectedEvent(GUIItem item)
	{
	}
	
	public virtual void OnEntryAnimationCompleted()
	{
	}
	
	public virtual void OnExitAnimationCompleted()
	{
	}
	
	public virtual void OnBackButton()
	{
	}
}
