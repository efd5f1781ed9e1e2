/// <summary>
/// Oberklasse für verschiedene Views. Definiert einige grundlegende Methoden.  
/// </summary>
public interface kgIViewController {

    /// <summary>
    /// Signals a change in this view's update order, such as a new updatePriority.
    /// </summary>
    event CallBackDelegate eViewOrderChanged;

    /// <summary>
    /// Default true. Hier kann z.B. überprüft werden, ob die Initialisierung erfolgreich war. 
    /// </summary>
    bool isSetup { get; }

    /// <summary>
    /// Gibt an, wann der View upgedatet wird wenn zu einem gegebenen Frame mehrere Updates anstehen (höher/eher = mehr) gefolgt von 
    /// dem Transformsystem was 0 aufgerufen wird.  
    /// </summary>
    int updatePriority { get; set; }

    /// <summary>
    /// Regular per-frame step, given the elapsed frame time.
    /// </summary>
    void triggerUpdate(float dTime);

    /// <summary>
    /// Second, late per-frame step, given the same kind of elapsed time as triggerUpdate.
    /// </summary>
    void triggerLateUpdate(float dTime);

}
