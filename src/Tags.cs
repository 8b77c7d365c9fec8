/*
 * Holds tag name constants for comparing against GameObject tags.
 */
using UnityEngine;

public static class Tags {

	public const string ITEM_COIN = "";
	
}
