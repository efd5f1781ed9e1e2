using System.Collections.Generic;

/// <summary>
/// Cardbox
/// </summary>
public interface kgICardbox<T> {

  /// <summary>
  /// Remixed die <see cref="kgICardbox{T}"/>, verwirft alle Veränderungen die an der Box vorgenommen wurden und fügt die Übergebenen Karten hinzu. 
  /// </summary>
  /// <param name="cards">Neuen Karten für die <see cref="kgICardbox{T}"/></param>
  void addCards(List<T> cards);

  /// <summary>
  /// Entnimmt eine zufällige <see cref="Card"/> der Box. 
  /// </summary>
  /// <returns>entnommene Karte</returns>
  T getCard();

  /// <summary>
  /// Entnimmt eine zufällige <see cref="Card"/> aus der Cardbox, wobei nur andere Karten in Frage kommen, die durch die IDs in <paramref name="onlyFromThoseIDs"/> verzeichnet
  /// sind. 
  /// </summary>
  /// <param name="onlyFromThoseIDs">IDs aus welcher Richtung die Karte zurückgeliefert werden soll</param>
  /// <returns>entnommene Karte</returns>
  T getCard(List<int> onlyFromThoseIDs);

  /// <summary>
  /// Setzt die aktuelle gecachte Frage zurück, wodurch die nächste Karte korrekt geremixt und zurückgegeben wird. 
  /// Per Vertrag wird die vorher zurückgegebene Karte als gelöst angesehen und kommt nicht mehr in den Lernzyklus.
  /// </summary>
  void cardSucceeded();

  /// <summary>
  /// Setzt die aktuell gecachte Frage zurück, wodurch die nächste Karte korrekt geremixt und zurückgegeben wird. 
  /// Per Vertrag bliebt die vorher zurückgegebene Frage im Lernzyklus.
  /// </summary>
  void cardFailed();

  /// <summary>
  /// Liefert die aktuelle Kenntnisstufe der <see cref="kgICardbox{T}"/> zurück. 
  /// </summary>
  /// <returns>aktuelles <see cref="knowledgeLevels"/>. kann -1 sein falls nichts gesetzt wurde.</returns>
  int getKnowledgeLevel();

  /// <summary>
  /// getKnowledgeLevels
  /// </summary>
  /// <returns> gibt die Kenntnisstufe(n) des Lernzyklus zurück. </returns>
  int[] getKnowledgeLevels();

  /// <summary>
  /// setKnowledgeLevels
  /// </summary>
  /// <param name="levels"> Setter der Kenntnisstufe(n) des Lernzyklus zurückgibt. ["Kenntnissstufe", "1", "5", "10", "15"]</param>
  void setKnowledgeLevels(int[] levels);
}
