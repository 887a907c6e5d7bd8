/*
 * Base asset for items. Each subclass decides in Receive what the player gets.
 */
using UnityEngine;

namespace Zalvevex.Inventory
{
    public abstract class Item : ScriptableObject
    {
	    public Sprite itemImage;

	    public abstract void Receive();
	}
}
