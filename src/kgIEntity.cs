/// <summary>
/// Dieses Interface Spezifiziert ein <see cref="kgIEntity"/>
/// </summary>
public interface kgIEntity {
    /// <summary>
    /// Called on each manager pass with the time elapsed since the previous pass.
    /// </summary>
    void update(float dTime);
}
