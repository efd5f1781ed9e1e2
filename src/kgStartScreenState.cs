/// <summary>
/// Game state with no overrides, so it runs the base entity and view updates.
/// </summary>
public class kgStartScreenState : kgAGameState {
	public kgStartScreenState () {
		
	}
}
