/*
 * Results a node tick can report: succeeded, failed, or still running.
 */
#region Using Directives


#endregion Using Directives

/// <summary>
/// Feedbacks für eine kgComponent-tick()-Methode
/// </summary>
public enum kgENodeFeedback {
    SUCCESS,
    FAILURE,
    RUNNING
}
