using UnityEngine;

//A selectable item of a screen.
public class GUIItem : MonoBehaviour 
{
	//shows the item pressed or released
	public virtual void OnPressed(bool pressed)
	{
	}
}
