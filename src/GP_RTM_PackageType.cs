/*
 * Marks a real-time package as reliable (0) or unreliable (1), using upper-case names.
 */
using UnityEngine;

public enum GP_RTM_PackageType {
	RELIABLE = 0,
	UNRELIABLE = 1
}
