/*
 * Enumerates three push notification services that a caller can choose between.
 */
using UnityEngine;

public enum AN_PushNotificationService  {
	Google,
	OneSignal,
	Parse
}
