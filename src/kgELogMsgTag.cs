/*
 * Log message tags; ALL, with value 0, is the default tag of every kgILogger method.
 */
#region Using Directives


#endregion Using Directives

/// <summary>
/// Default Tags für Log-Nachrichten
/// </summary>
public enum kgELogMsgTag {
    ALL = 0, 
    EFFECTS = 1,
    GAMEPLAY = 2
}
