/// <summary>
/// Holds two float levels, a flood flag and a kgEWasserspiegelState value.
/// </summary>
public interface kgIWasserspiegelmodel {

    float flusswasserspiegel { get; set; }

    float grundwasserspiegel { get; set; }

    bool flood { get; set; }

    kgEWasserspiegelState wasserspiegelState { get; set; }

}
