/*
 * Logs the application version once, at Start, through the game's logger.
 */
using UnityEngine;

public class kgVersion : MonoBehaviour {

	public void Start() {
		kgAGame.instance.logger.info("Version " + Application.version, null, kgELogMsgTag.ALL);
	}
}
