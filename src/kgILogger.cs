/*
 * Logger contract with one call per severity, trace to fatal, each taking a message, any
 * System.Object as context, and a tag that defaults to ALL.
 */
#region Using Directives

using System;

#endregion Using Directives

/// <summary>
/// Logger-Schnittstellendefinition
/// </summary>
public interface kgILogger {

    bool timestampEnabled { set; }

    /// <summary>
    /// Renames the log output; by default the file ending is .log and the date is added to the
    /// name.
    /// </summary>
    void rename(string inNewName, string inFilePath = "", string inFileEnding = ".log", bool addDateToName = true);

    void trace(string inMessage, Object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL);

    void debug(string inMessage, Object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL);

    void info(string inMessage, Object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL);

    void log(string inMessage, Object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL);

    void warn(string inMessage, Object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL);

    void error(string inMessage, Object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL);

    void fatal(string inMessage, Object inObject = null, kgELogMsgTag tag = kgELogMsgTag.ALL);
}
