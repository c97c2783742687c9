/*
 * Log severities ordered from verbose (0) to error (3), so a higher value is more severe.
 */
using UnityEngine;


public enum GPLogLevel {
	VERBOSE = 0,
	INFO = 1,
	WARNING = 2,
	ERROR = 3
}
