/*
 * Game logger that reads its level and tag from logger.cfg in streaming assets on platforms other
 * than mobile, console and web, creating the file with defaults when it is missing. It then picks
 * the log directory, prunes old gamelog files there, creates a new dated log, and writes host
 * details into it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class kgGameLogger :kgALogger {
	private string _logPrefix = "gamelog";
	private int _logFileCountMax = 5;
	private string _logDirectory = string.Empty;


	public kgGameLogger(string inPath = "", int logFileCountMax = 5) {
		_logFileCountMax = logFileCountMax;
		logLevel = kgELogMsgType.DEBUG;
		logTag = kgELogMsgTag.ALL;

		if (!Application.isMobilePlatform && !Application.isConsolePlatform && !Application.isWebPlayer && Application.platform != RuntimePlatform.WebGLPlayer) {
			fetchLoggerSettings();
		}
		if(inPath== string.Empty){
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
				_logDirectory = Application.persistentDataPath+"/lorvezo/logs";
			} else {
				_logDirectory = Application.dataPath+"/logs";
			}
		} else{
			_logDirectory=inPath;
		}


		if (Directory.Exists(_logDirectory)) {

			// clean up old log files
			doCleanUp();
		}

		createNewLogFile(_logDirectory, _logPrefix);
		writeGameInfo();
	}

	/// <summary>
	/// Matches .log files whose name up to the first underscore equals the prefix, and ordinal
	/// sorting puts the dated names oldest first. The loop deletes indices 0 through count minus
	/// max, leaving max minus one, so the new file brings the total to max. With 7 matches and max
	/// 5 it deletes three. With fewer than max matches iLen is negative and nothing is deleted.
	/// </summary>
	private void doCleanUp() {

		// search for files, filter them by prefix
		string[] allFilePaths = Directory.GetFiles(_logDirectory, "*.log");
		Array.Sort(allFilePaths, StringComparer.Ordinal);
		List<string> matches = new List<String>();

		for (int i=0; i<allFilePaths.Length; i++) {
			string[] pathParts = allFilePaths[i].Replace("/", "\\").Split('\\');
			string[] filenameParts = pathParts[pathParts.Length-1].Split('_');

			if (filenameParts[0] == _logPrefix) {
				matches.Add(allFilePaths[i]);
			}
		}

		// and finally: delete old ones, leave maxFiles intact
		for (int i=0, iLen=matches.Count-_logFileCountMax; i<=iLen; i++) {
			File.Delete(matches[i]);
		}
	}


	private void fetchLoggerSettings() {
		string configPath = Application.streamingAssetsPath + "/config/";
		string fileName = "logger.cfg";

		if (!Directory.Exists(configPath)) {
			Directory.CreateDirectory(configPath);
		}

		if (!File.Exists(configPath + fileName)) {
			// create default settings
			kgFrameworkHelpers.writeFile(new List<String>(){"logLevel="+1, "logTag=ALL"}, configPath + fileName);
			logLevel = kgELogMsgType.LOG;
			logTag = kgELogMsgTag.ALL;
		} else {
			// read settings
			string logLevelLine = kgFrameworkHelpers.readFromConfigFile(configPath + fileName, "logLevel");
			string logTagLine = kgFrameworkHelpers.readFromConfigFile(configPath + fileName, "logTag");

			// A number that fails to parse becomes 0 and is cast as it is; Enum.Parse throws on a
			// tag name it does not know.
			if (logLevelLine != string.Empty) {
				int parsedLogLevel;
				int.TryParse(logLevelLine, out parsedLogLevel);
				logLevel = (kgELogMsgType)parsedLogLevel;
			} else {
				kgFrameworkHelpers.writeToConfigFile(configPath + fileName, "logLevel", "1");
				logLevel = kgELogMsgType.LOG;
			}

			if (logTagLine != string.Empty) {
				logTag = (kgELogMsgTag)Enum.Parse(typeof(kgELogMsgTag), logTagLine);
			} else {
				kgFrameworkHelpers.writeToConfigFile(configPath + fileName, "logTag", "ALL");
				logTag = kgELogMsgTag.ALL;
			}
			
		}
	}
}
