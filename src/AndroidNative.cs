/*
 * Declares six small enums used with native Android code: yes/no flags, permission results, camera
 * capture size, calendar months, dialog outcomes and activity result codes.
 */
using UnityEngine;

public enum AN_Bool
{
	Yes,
	No
}

public enum AN_PermissionState
{
	/// <summary>
	/// These values match Android's permission check results, where granted is 0 and denied is -1.
	/// </summary>
	PERMISSION_GRANTED = 0,
	PERMISSION_DENIED = -1    
}

public enum AN_CameraCaptureType 
{
	Thumbnail,
	FullSizePhoto
}

public enum AndroidMonth {
    JANUARY,
    FEBRUARY,
    MARCH,
    APRIL,
    MAY,
    JUNE,
    JULY,
    AUGUST,
    SEPTEMBER,
    OCTOBER,
    NOVEMBER,
    DECEMBER
}
public enum AndroidDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}

public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
}
