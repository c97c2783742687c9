/*
 * Selects a global (0) or friends-only (1) collection of players.
 */
using UnityEngine;

public enum GPCollectionType {
	GLOBAL = 0,
	FRIENDS = 1
}
