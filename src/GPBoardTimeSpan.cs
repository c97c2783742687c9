/*
 * Time windows numbered 0 for today up to 2 for all time, declared in reverse order.
 */
using UnityEngine;

public enum GPBoardTimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}
