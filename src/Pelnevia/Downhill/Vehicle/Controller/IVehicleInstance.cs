using UnityEngine;
using Pelnevia.Downhill.SaveGame.Parameter;
using Pelnevia.Downhill.Players;

namespace Pelnevia.Downhill.Vehicle.Controller
{
/// <summary>
/// Lifecycle of a vehicle: Initialize, then PrepareToRun, Reset and Unload.
/// </summary>
public interface IVehicleInstance : IVehicleController
{
    /// <summary>
    /// ID of the player using this vehicle
    /// </summary>
    int PlayerID { get; }

    /// <summary>
    /// Prepares the vehicle insance for usage.
    /// After you called Initialize you can get references to all classes which use IVehicle.
    /// </summary>
    /// <param name="playerCharacter">IPlayerInstanceInterface - The character of the vehicle. Used to send boost requests.</param>
    /// <param name="parameter">Save game data - should be a general or personal parameter.</param>
    void Initialize(IStaminaProvider playerCharacter, LocomotionParameter parameter, int playerID);
    
    /// <summary>
    /// Get the vehicle ready to do the run.
    /// This call will reset the vehicle to its start position and prepare 
    /// all currently injected vehicle behaviours for the run.
    /// 
    /// It is invalid to call ContinuedRun, until a run is aborted or started.
    /// It is invalid to call PrepareToRun when a run was started, but not stopped.
    /// </summary>
    void PrepareToRun();

    /// <summary>
    /// Continue the run after stopping the game.
    /// Continues the currently started run.
    /// 
    /// It is invalid to call this method if PrepareToRun has not been called before.
    /// It is invalid to call this method until LockControls() has not been called once.
    /// This method may modify its internal state to unlocked, causing that further calls of LockControls must be called before pausing the game again.
    /// </summary>
    void ContinuedRun ();

    /// <summary>
    /// Abort the run.
    /// Cancels the current run. After now, you will have to call PrepareToRun again to control the vehicle.
    /// IPlayerInstanceInterface.Movement is still valid, but will return inconsistent values.
    /// </summary>
    void Reset();

    /// <summary>
    /// Releases the instance.
    /// </summary>
    void Unload();

    /// <summary>
    /// These renderers are disabled while the vehicle is in ragdoll mode.
    /// </summary>
    void SetDisableWhenRagdollMode(Renderer[] targets);
}
}
