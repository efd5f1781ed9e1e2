/// <summary>
/// Schnittstelle für alle Entitäten, die für einen "weichen" Löschvorgang markiert werden können.
/// </summary>
public interface kgIDeletable {

	/// <summary>
	/// Dieses Event wird gefeuert, wenn ein Objekt für das Löschen markiert wird. 
	/// </summary>
	event CallBackDelegate eMarkedForDelete;
	/// <summary>
	/// Markiert dieses Objekt als gelöscht. 
	/// </summary>
	bool markedForDelete { get; set; }
}
