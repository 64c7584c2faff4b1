using UnityEngine;

//Moves and scales an item from its start to its end over a short time once its screen plays it.
public class MenuItemAnim : MonoBehaviour 
{
	const float DURATION = 0.25f;
	public Vector3 _StartPos;
	public Vector3 _EndPos;
	public Vector3 _StartScale;
	public Vector3 _EndScale;
	public ActionState _state = ActionState.ActionNotRunning;
	float mTime;
	
	public void Play()
	{
		mTime = 0;
		_state = ActionState.ActionRun;
	}
	
	void Update()
	{
		if(_state != ActionState.ActionRun)
			return;
		mTime += Time.deltaTime;
		if(mTime >= DURATION)
			_state = ActionState.ActionComplete;
		transform.position = Vector3.Lerp(_StartPos, _EndPos, mTime / DURATION);
		transform.localScale = Vector3.Lerp(_StartScale, _EndScale, mTime / DURATION);
	}
}
