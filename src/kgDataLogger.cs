/*
 * Logger that writes DEBUG and above for all tags to a file named from inFileName. The file goes
 * in inPath, or, when that is empty, in a logs folder under persistentDataPath on iOS and Android
 * and under dataPath elsewhere.
 */
using UnityEngine;

public class kgDataLogger :kgALogger {

	public kgDataLogger(string inFileName = "",string inPath = "") {
		logLevel = kgELogMsgType.DEBUG;
		logTag = kgELogMsgTag.ALL;
		string path = string.Empty;
		if(inPath== string.Empty){

			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
				path = Application.persistentDataPath+"/lorvezo/logs";
			} else {
				path = Application.dataPath+"/logs";
			}

		} else{
			path=inPath;
		}
		createNewLogFile(path, inFileName);
	}
}
