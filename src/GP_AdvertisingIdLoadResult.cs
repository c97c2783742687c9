/*
 * Carries an advertising ID and its limit-ad-tracking flag with the base success result.
 */
using UnityEngine;

public class GP_AdvertisingIdLoadResult : AN_Result {

	public bool isLimitAdTrackingEnabled;
	public string id = string.Empty;

	
	public GP_AdvertisingIdLoadResult(bool IsResultSucceeded) : base(IsResultSucceeded) {
	
	}
}
