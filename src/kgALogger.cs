/*
 * Abstract file logger. A subclass must call createNewLogFile before logging, because every write
 * appends to the path that call stores. The seven level methods all route through logLine, which
 * filters by level and tag and adds a level prefix. writeLine then opens the file, appends one
 * line with an optional HH:mm:ss stamp, and closes it; it also echoes to the Unity console when
 * unityDebugEnabled is set. rename moves the file and keeps the original creation stamp in the
 * name.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class kgALogger :kgILogger {
	/// <summary>
	/// Lowest message type written; logLine compares it with &gt;= on the enum's underlying values.
	/// </summary>
	protected kgELogMsgType logLevel = kgELogMsgType.DEBUG;
	protected bool unityDebugEnabled;
	protected kgELogMsgTag logTag;
	private bool _timestampEnabled = true;
	private string _logTimeFormat = "HH:mm:ss";
	private string _logDateTimeFormat = "yyyy/MM/dd HH:mm:ss";
	private string _logFileDateTimeFormat = "yyyy-MM-dd_HH-mm-ss";
	private string _logFilePathAndName;
	private string _logFilePath;
	private string _logFileCreationDate;

	protected kgALogger() {

	}

	/// <summary>
	/// Creates the directory if it is missing, then creates or overwrites the file with a header
	/// line. With inFileName "gamelog" and the defaults, the name is gamelog_ followed by the
	/// yyyy-MM-dd_HH-mm-ss creation stamp and .log. The stamp is stored so that rename can keep it.
	/// </summary>
	protected void createNewLogFile(string inFilePath,
									string inFileName = "",
									string inFileEnding = ".log",
									bool addDateToName = true) {

		_logFilePath = inFilePath;
		string date= string.Empty;
		if (!Directory.Exists(_logFilePath)) {
			Directory.CreateDirectory(_logFilePath);
		}
		_logFileCreationDate = DateTime.Now.ToString(_logFileDateTimeFormat);
		if(addDateToName){
			date = "_"+_logFileCreationDate;
		}
		_logFilePathAndName = inFilePath+ "/" + sanitizeFileName(inFileName)+date+inFileEnding;
		using(StreamWriter w = File.CreateText(_logFilePathAndName)) {
			w.WriteLine("Logfile created: " + DateTime.Now.ToString(_logDateTimeFormat));
		}
	}

	public bool timestampEnabled{
		set{
			_timestampEnabled = value;
		}
	}

	/// <summary>
	/// An empty inFilePath keeps the current directory, and the date suffix reuses the stamp from
	/// creation, not the rename time. File.Move throws if the target already exists, and the stored
	/// path changes only after the move succeeds.
	/// </summary>
	public void rename(string inNewName, string inFilePath = "", string inFileEnding = ".log", bool addDateToName = true){
		string newLogFilePathAndName = string.Empty;
		string date= string.Empty;
		if(inFilePath == string.Empty){
			inFilePath = _logFilePath;
		}
		if(addDateToName){
			date = "_"+_logFileCreationDate;
		}
		newLogFilePathAndName = inFilePath+"/"+sanitizeFileName(inNewName)+date+inFileEnding;
		File.Move(_logFilePathAndName, newLogFilePathAndName);
		_logFilePathAndName = newLogFilePathAndName;
	}

	public void trace(string inMessage, object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL) {
		logLine(kgELogMsgType.TRACE, inMessage, inObject, tag);
	}

	public void debug(string inMessage, object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL) {
		logLine(kgELogMsgType.DEBUG, inMessage, inObject, tag);
	}

	public void info(string inMessage, object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL) {
		logLine(kgELogMsgType.INFO, inMessage, inObject, tag);
	}

	public void log(string inMessage, object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL) {
		logLine(kgELogMsgType.LOG, inMessage, inObject, tag);
	}

	public void warn(string inMessage, object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL) {
		logLine(kgELogMsgType.WARNING, inMessage, inObject, tag);
	}

	public void error(string inMessage, object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL) {
		logLine(kgELogMsgType.ERROR, inMessage, inObject, tag);
	}

	public void fatal(string inMessage, object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL) {
		logLine(kgELogMsgType.FATAL, inMessage, inObject, tag);
	}


	private void logLine(kgELogMsgType inType, string inMessage, object inObject, kgELogMsgTag tag) {
		// The type must be at or above logLevel. The tag passes when the logger's logTag is ALL or
		// equals the message tag, so a logger set to a specific tag drops calls that use the
		// default tag ALL.
		if(inType>=logLevel){
			if(logTag==kgELogMsgTag.ALL || logTag==tag){
				switch (inType) {
				case kgELogMsgType.TRACE:
					if(inObject==null){
						writeLine("TRACE --- " + inMessage);
					} else{
						writeLine("TRACE --- " + inMessage +" --- "+ inObject.ToString());
					}
					break;
				case kgELogMsgType.DEBUG:
					if(inObject==null){
						writeLine("DEBUG --- " + inMessage);
					} else{
						writeLine("DEBUG --- " + inMessage +" --- "+ inObject.ToString());
					}
					break;
				case kgELogMsgType.INFO:
					if(inObject==null){
						writeLine("INFO --- " + inMessage);
					} else{
						writeLine("INFO --- " + inMessage +" --- "+ inObject.ToString());
					}
					break;
				// LOG messages carry no prefix; every other type gets "TYPE --- ". A non-null
				// inObject adds " --- " and its ToString().
				case kgELogMsgType.LOG:
					if(inObject==null){
						writeLine(inMessage);
					} else{
						writeLine(inMessage +" --- "+ inObject.ToString());
					}				
					break;
				case kgELogMsgType.WARNING:
					if(inObject==null){
						writeLine("WARNING --- " + inMessage);
					} else{
						writeLine("WARNING --- " + inMessage +" --- "+ inObject.ToString());
					}
					break;
				case kgELogMsgType.ERROR:
					if(inObject==null){
						writeLine("ERROR --- " + inMessage);
					} else{
						writeLine("ERROR --- " + inMessage +" --- "+ inObject.ToString());
					}
					break;
				case kgELogMsgType.FATAL:
					if(inObject==null){
						writeLine("FATAL --- " + inMessage);
					} else{
						writeLine("FATAL --- " + inMessage +" --- "+ inObject.ToString());
					}
					break;
				}
			}
		}
	}

	protected void writeGameInfo() {
		using(StreamWriter w = File.AppendText(_logFilePathAndName)) {
			// Command line, working directory, machine name and user name are written only on
			// platforms that are neither mobile nor console; the hardware lines are written
			// everywhere.
			if(!Application.isMobilePlatform && !Application.isConsolePlatform) {
				w.WriteLine("init: Command line: " + Environment.CommandLine);
				w.WriteLine("init: Base directory: " + Environment.CurrentDirectory);
				w.WriteLine("init: Computer: " + Environment.MachineName);
				w.WriteLine("init: User: " + Environment.UserName);
			}
			w.WriteLine("init: OS: " + SystemInfo.operatingSystem);
			w.WriteLine("init: CPU: " + SystemInfo.processorType);
			w.WriteLine("init: Memory: " + SystemInfo.systemMemorySize + " Mb");
			w.WriteLine("init: Graphics: " + SystemInfo.graphicsDeviceVendor + ", " + SystemInfo.graphicsDeviceName + ", " + SystemInfo.graphicsDeviceVersion);
			w.WriteLine("init:    Video Memory: " + SystemInfo.graphicsMemorySize + " Mb, Shader Model: " + SystemInfo.graphicsShaderLevel);
		}
	}

	/// <summary>
	/// The file is reopened and closed for every line, so each message is flushed to the file once
	/// the call returns.
	/// </summary>
	private void writeLine(string inMessage) {
		if(unityDebugEnabled){
			Debug.Log(inMessage);
		}
		using(StreamWriter w = File.AppendText(_logFilePathAndName)) {
			string time = string.Empty;
			if(_timestampEnabled){
				time = "["+DateTime.Now.ToString(_logTimeFormat)+"] ";
			} 
			w.WriteLine(time + inMessage);
		}
	}

	/// <summary>
	/// Replaces each run of invalid file-name characters with one underscore. It also replaces a
	/// trailing run of dots, with any invalid characters before it, so "a/b." becomes "a_b_".
	/// </summary>
	private string sanitizeFileName(string name) {
		string invalidChars = System.Text.RegularExpressions.Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()));
		string invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);

		return Regex.Replace(name, invalidRegStr, "_");
    }
}
