/*
 * Central game object that owns the state machine. Awake registers the singleton and creates the
 * shared services, Start enters the first state, and Update and LateUpdate forward frame time to
 * the current state. changeState exits the old state before it initializes the new one, then
 * raises eStateChanged. restart removes scene objects and re-enters the first state.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class kgAGame : MonoBehaviour 
{
	public kgIEntityManager entityManager;
	public kgIViewManager viewManager;
	public kgLoader	assetLoader;
	public kgASettings settings;
	public kgALocalisation localisation;
	public kgILogger logger;
	
	public bool clenaUpOnStart = true; //cleanup editor objects
	
	/// <summary>
	/// Keyboard and mouse input is the default adapter, and it can be replaced before states read
	/// it.
	/// </summary>
	public kgIInputAdapter inputAdapter = new kgKeyboardInput();

	/// <summary>
	/// The empty delegate lets eStateChanged be raised even when nothing is subscribed.
	/// </summary>
	public event StateChangeCallback eStateChanged = delegate{};

	private kgAGameState _state;
	
	protected static kgAGame _instance = null;
	public static kgAGame instance{get{return _instance;} }
	public kgAGameState state{ get{ return _state; } }

	// call game init
	public void Awake()
	{
		Debug.Log("Init Game..");
		// _instance is set first because the code below and later changeState calls reach the
		// services through kgAGame.instance.
		_instance = getGameInstance();

		// Cleanup runs before the loader, logger and version components are created, so they are
		// unaffected. Those components are added to this object, and cleanup spares this object
		// anyway.
		if (clenaUpOnStart) {
			doCleanUp();
		}

		//setup new game
		logger = new kgGameLogger(string.Empty, 5); //only log internal game messages
		gameObject.AddComponent<kgVersion>();

		settings = getSettingsInstance();
		localisation = getLocalisationInstance();

		assetLoader = gameObject.AddComponent<kgLoader>();
		entityManager = new kgEntityManager();
		viewManager = new kgViewManager();

		Application.targetFrameRate = 60;
	}

	protected abstract kgAGame getGameInstance();
	protected abstract kgAGameState getFirstState();
	protected abstract kgASettings getSettingsInstance();
	protected abstract kgALocalisation getLocalisationInstance();

	//setup StateMachine
	public void Start()
	{
		// Unity runs Start after Awake, so instance and logger exist when the first state is
		// entered. Update only runs after Start, so _state is set by the time Update reads it.
		changeState( getFirstState() );
	}
	
	public void changeState( kgAGameState s )
	{
		// _state is null only on the first call, so exit is skipped then.
		if(_state != null){
			kgAGame.instance.logger.info ("exit state.", _state, kgELogMsgTag.ALL);
			_state.exit( this );
		}
		_state = s;
		kgAGame.instance.logger.info ("Initialized state.", _state, kgELogMsgTag.ALL);
		// Listeners are notified only after initialize has finished.
		_state.initialize( this );

		eStateChanged(_state);
	}
	
	// call all state updates
	public void Update()
	{
		_state.update( this, Time.deltaTime );
	}

	public void LateUpdate(){
		_state.lateUpdate( this, Time.deltaTime );
	}

	private void doCleanUp(){
		//cleanup sceneobjects
		List<GameObject> objectsToDelete = new List<GameObject>();
		// FindObjectsOfType returns only active objects, so inactive root objects survive. Roots
		// are collected first and destroyed afterwards, so nothing is removed while the search
		// runs.
		foreach (GameObject gobj in FindObjectsOfType(typeof(GameObject))){
			if (gobj.transform.parent == null && gobj != this.gameObject) {
				objectsToDelete.Add(gobj);
			}
		}
		for (int i = 0; i < objectsToDelete.Count; i++) {
			DestroyImmediate(objectsToDelete[i]);
		}
		objectsToDelete.Clear();
	}

	public void restart(){
		// The current state is not exited before cleanup. changeState exits it afterwards, when
		// its scene objects are already gone.
		doCleanUp();
		changeState( getFirstState() );
	}
}
