using System;
using System.Collections;
using UnityEngine;
using InControl;

public class InControlPrefab : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives scene loads and stops later copies of this prefab from also being
    /// marked to persist.
    /// </summary>
    private static bool created;

	/// <summary>
	/// Held in static fields so the same delegate instances are added in OnEnable and removed in
	/// OnDisable; fresh lambdas there would never unsubscribe.
	/// </summary>
	private static readonly Action<InputDevice> logAttached = inputDevice => Debug.Log( "Attached: " + inputDevice.Name );
	private static readonly Action<InputDevice> logDetached = inputDevice => Debug.Log( "Detached: " + inputDevice.Name );
	private static readonly Action<InputDevice> logSwitched = inputDevice => Debug.Log( "Switched: " + inputDevice.Name );


    void Start()
    {
        // Make sure this prefab only lives once across scenes.
        if (!created)
        {
            // Only the first instance is kept across loads; later instances are destroyed.
            DontDestroyOnLoad(gameObject);

            created = true;
        }
        else
        {
            Destroy(gameObject);
        }
    }


    void Awake()
    {
    }


    void Update()
    {
    }


    void OnEnable()
    {
		// Query the Action1 control of the active device.
		var activeDevice = InputManager.ActiveDevice;
		activeDevice.GetControl( InputControlType.Action1 );
	
		// Listen to when input devices are attached, detached, or become active.
		InputManager.OnDeviceAttached += logAttached;
		InputManager.OnDeviceDetached += logDetached;
		InputManager.OnActiveDeviceChanged += logSwitched;
	
		// Listen to the input manager so the script knows when input devices are attached and/or detached
		InputManager.OnDeviceAttached += OnDeviceAttached;
		InputManager.OnDeviceDetached += OnDeviceDetached;
	
		// Listen to the input manager for updates so the script can process player input correctly.
		InputManager.OnUpdate += HandleInputUpdate;
    }


    void OnDisable()
    {
		// Stop listening to input devices being attached, detached and updated to handle them accordingly.
		InputManager.OnDeviceAttached -= logAttached;
		InputManager.OnDeviceDetached -= logDetached;
		InputManager.OnActiveDeviceChanged -= logSwitched;

		InputManager.OnDeviceAttached -= OnDeviceAttached;
		InputManager.OnDeviceDetached -= OnDeviceDetached;
		InputManager.OnUpdate -= HandleInputUpdate;

		// The pending reset stops with this object, so the flag is cleared here.
		willShowControllerApplet = false;
	}
	
	
	/** When an input device is attached, notify the global state and request the Controller applet. */
	private void OnDeviceAttached( InputDevice device )
	{
        // Device events can arrive before the global state exists, so the notification is skipped
        // then, but the applet request still runs.
        if( GlobalVars.Instance != null )
        {
            GlobalVars.Instance.OnControllerChangeTrigger();
        }

        ShowControllerApplet();
	}
	
	
	/** When an input device is detached, notify the global state and request the Controller applet. */
	private void OnDeviceDetached( InputDevice device )
	{
        if( GlobalVars.Instance != null )
        {
            GlobalVars.Instance.OnControllerChangeTrigger();
        }

        ShowControllerApplet();
	}


	private bool willShowControllerApplet = false;
	
	/** Request the controller applet, but only once until the pending request has run out. */
	private void ShowControllerApplet()
	{
		// Attach and detach often come in bursts; this flag collapses them into one pending
		// request.
		if( willShowControllerApplet )
		{
			return;
		}
	
		willShowControllerApplet = true;
	
		// Needs this object active, since coroutines stop when it is disabled; OnDisable then clears
		// the flag.
		StartCoroutine( ShowControllerAppletSoon() );
	}
	
	
	/** After two brief delays, allow the controller applet to be requested again. */
	private IEnumerator ShowControllerAppletSoon()
	{
		// Realtime waits, so the 0.2 s total still elapses when timeScale is 0.
		yield return new WaitForSecondsRealtime( 0.1f );
		yield return new WaitForSecondsRealtime( 0.1f );
	
		willShowControllerApplet = false;
	
        yield return null;
	}


	/** Do this when the InputManager updates each frame. */
	void HandleInputUpdate( ulong updateTick, float deltaTime )
	{
		var deviceCount = InputManager.Devices.Count;
		for( var i = 0; i < deviceCount; i++ )
		{
			var inputDevice = InputManager.Devices[ i ];
		}
	}
}
