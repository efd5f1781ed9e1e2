/// <summary>
/// Input kinds for form elements: text line, text, check box, radio.
/// </summary>
public enum kgEFormTypes {
TEXTLINE,
TEXT,
CHECK,
RADIO
}
