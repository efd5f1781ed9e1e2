/// <summary>
/// Keeps a set of views and drives their regular and late updates.
/// </summary>
public interface kgIViewManager {

    void addView(kgIViewController view);

    void removeView(kgIViewController view);

    void updateAllViews(float dTime);

    void updateAllViewsLate(float dTime);
}
