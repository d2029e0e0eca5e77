/*
 * Runs the loading scene as a state machine driven by the shared GlobalVars.Instance.IsLoading
 * value. ServerController requests fetch admin, promo and game data in turn, and Update reacts to
 * each resulting state. When loading ends, CheckVersion shows the version menu or loads nextScene;
 * server errors and timeouts show the error menu instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

using InControl;

public class LoadScreenController : MonoBehaviour
{
public float duration;

public GameObject VersionMenu;
public Button VersionButton;

public GameObject ErrorMenu;
public Button ErrorButton;

public string nextScene;

public ServerController serverController;

public GameObject LoadingLandscape;
public GameObject LoadingPortrait;

private void Start()
{
LoadingLandscape.SetActive(true);

if (GlobalVars.Instance.REMOVEVSYNCDEBUG == true)
{
QualitySettings.vSyncCount = 0;
}

if (GlobalVars.Instance.LOCKFRAMESDEBUG == true)
{
// Debug-only cap of 24 frames per second.
Application.targetFrameRate = 24;
}
}

IEnumerator GoHome(float delay)
{
yield return new WaitForSeconds(delay);
SceneManager.LoadScene(nextScene);
}

/// <summary>
/// Polled every frame, so each branch that does not change IsLoading itself will run again on the
/// next frame.
/// </summary>
void Update()
{
if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.ServerError)
{
GotoErrorCheck();
}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.LoadingTimeOut)
{
GotoErrorCheck();
}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.ServerAllDataFinished)
{
CheckVersion();
}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.StartAdmin)
{
serverController.GetAdminData();
}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.LoadingAdminFinished)
{
serverController.GetPromoData();
}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.LoadingPromoFinished)
{
serverController.GetGameData();
}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.LoadingDataFinished)
{
// then set it up
GlobalVars.Instance.SetData();
// Jumps straight to GetIAPPurchasePricesFinished; on the next frame that branch moves to
// ServerAllDataFinished, so CheckVersion runs two frames after SetData.
GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.GetIAPPurchasePricesFinished;
}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.GetIAPUserFinished)
{
}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.GetIAPGetPreviousFinished)
{

}
else if (GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.GetIAPPurchasePricesFinished)
{
GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.ServerAllDataFinished;
}
}

    void CheckVersion()
    {
// StartMenus matches no Update branch, so the checks below run only once.
GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.StartMenus;

        if (GlobalVars.Instance.ServerMaintenance == "on")
        {
            GotoMaintenance();
        }
        else if (GlobalVars.Instance.versionNumber > GlobalVars.Instance.DEFAULTVERSIONUMBER)
        {
            GotoVersionCheck();
        }
        else
        {
            GotoMainMenu();
        }
    }

    public void GotoVersionCheck()
    {
        VersionMenu.SetActive(true);
        // On FIRETV the button is selected so a controller has focus without touch input.
        if(GlobalVars.Instance.FIRETV)
        {
            VersionButton.Select();
        }
    }

    public void GotoErrorCheck()
    {
        ErrorMenu.SetActive(true);
        if (GlobalVars.Instance.FIRETV)
        {
            ErrorButton.Select();
        }

        // NetworkError matches no Update branch, so the error menu is opened only once.
        GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.NetworkError;
    }

    public void OnClickErrorButton()
    {
        Application.Quit();
    }

    public void GotoVersionStore()
    {
        Application.OpenURL(GlobalVars.Instance.gameURL);
    }

    void GotoMaintenance()
    {

    }

    void GotoMainMenu()
    {
        // Waits duration seconds, then loads nextScene.
        StartCoroutine(GoHome(duration));
    }
}
