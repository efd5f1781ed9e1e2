/// <summary>
/// Delegates for plain callbacks and for entity, game-state and node events.
/// </summary>
public delegate void CallBackDelegate();
public delegate void EntityEventHandler(kgIEntity entity);
public delegate void StateChangeCallback(kgAGameState newState);
public delegate void kgBehaviourEventHandler(kgANode node);
