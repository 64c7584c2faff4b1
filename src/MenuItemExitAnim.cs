using UnityEngine;

//Played when its screen exits.
public class MenuItemExitAnim : MenuItemAnim 
{
}
