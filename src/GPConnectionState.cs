/*
 * Connection lifecycle, running from unconfigured (0) through connecting to connected (3).
 */
using UnityEngine;

public enum GPConnectionState {
	STATE_UNCONFIGURED = 0,
	STATE_DISCONNECTED = 1,
	STATE_CONNECTING = 2,
	STATE_CONNECTED = 3
}
