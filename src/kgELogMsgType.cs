/*
 * Log severities with rising values, TRACE at 0 through FATAL at 6, then OFF at 7.
 */
#region Using Directives


#endregion Using Directives

/// <summary>
/// Stärke/Arten der Log-Nachrichten
/// </summary>
public enum kgELogMsgType {
    TRACE = 0, 
    DEBUG = 1, 
    INFO = 2, 
    LOG = 3, 
    WARNING = 4, 
    ERROR = 5, 
    FATAL = 6,
    OFF = 7
}
