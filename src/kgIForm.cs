/// <summary>
/// Interface für eine zentrale Erfassung von Daten des Nutzers
/// </summary>
public interface kgIForm {

	/// <summary>
	/// Liefert alle <see cref="kgIFormPage"/> des <see cref="kgIForm"/>
	/// </summary>
	kgIFormPage[] pages { get; }

	/// <summary>
	/// Position in pages of the page currently shown; changing it raises eChangedPageIndex, and
	/// moving forward is subject to that page's constraints.
	/// </summary>
	int pageIndex { get; set; } 

	/// <summary>
	/// Can be set before the last page is reached; completion is announced through eFinished.
	/// </summary>
	bool finished { get; set; }

	/// <summary>
	/// Event, das ausgelöst wird, wenn der <see cref="kgIForm"/> seinen <see cref="kgIFormPage"/>-Index wechselt. 
	/// </summary>
	event CallBackDelegate eChangedPageIndex;

	/// <summary>
	/// Event, das ausgelöst wird, wenn der <see cref="kgIForm"/> beendet ist. Dies kann entweder mit dem letzten Index oder auch nicht unbedingt mit dem letzten Index der Fall sein. 
	/// </summary>
	event CallBackDelegate eFinished;

}
