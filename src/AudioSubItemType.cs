/// <summary>
/// Marks whether an audio sub-item is a plain clip or a nested item.
/// </summary>
public enum AudioSubItemType {
    Clip, 
    Item
}
