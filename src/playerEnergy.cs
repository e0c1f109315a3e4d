/*
 * Tracks a player's energy between 0 and 500 and mirrors it in the overlay animator's speed.
 * subscribe hooks one timer at a time and chooses whether each tick adds or removes one unit. add
 * applies a lump change clamped to the range.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PlayerEnergy {

  public PlayerEnergy(int amount, Animator overlay) {
    this.Amount = amount;
    this.Overlay = overlay;
    this.maxEnergy = 500;
  }
  
  public int maxEnergy { get; private set; }

  public int Amount { get; private set; }
  public Timer Timer { get; private set; }
  public Animator Overlay { get; private set; }
  
  /// <summary>
  /// subscribe sets this to energyUp or energyDown, and energyChange calls it on every timer tick.
  /// </summary>
  private Action changeFunc;

  private void energyChange(object sender, EventArgs args){
    this.changeFunc();
  }
  private void energyUp()
  {   
    // At the cap the tick is ignored and the speed is not refreshed.
    if(Amount >= maxEnergy)
    {
      Debug.Log("This returned because: " + Amount + " was >= " + maxEnergy);
      return;
    }
    Debug.Log(Amount + " --------------------------------");
    Amount += 1;
    updateOverlay();
  }
  /// <summary>
  /// Speed rises by band. 500 gives 1.2 and 401 to 499 gives 1. Each lower hundred down to 101
  /// gives 0.8, 0.6 or 0.4, and 100 or less gives 0.2. For example, 250 gives 0.6.
  /// </summary>
  private void updateOverlay()
  {
    if(Amount >= 500)
    {
      Overlay.speed = 1.2f;
      return;
    }
    if(Amount > 400 && Amount < 500)
    {
      Overlay.speed = 1f;
      return;
    }
    if(Amount > 300 && Amount <= 400)
    {
      Overlay.speed = 0.8f;
      return;
    }
    if(Amount > 200 && Amount <= 300)
    {
      Overlay.speed = 0.6f;
      return;
    }
    if(Amount > 100 && Amount <= 200){
      Overlay.speed = 0.4f;
    }
    else
    {
      Overlay.speed = 0.2f;
    }
  }

  private void energyDown()
  {
    if(Amount>0){
      Amount -= 1;
      updateOverlay();
      Debug.Log("----------------------------------- energy down: " + Amount + " was >= " + maxEnergy);
    }
  }

  public void subscribe(Timer timer, bool energyIsIncreasing)
  {
    // Unhooking first keeps only one timer attached, so switching rooms never doubles the tick
    // rate.
    unsubscribe();
    this.Timer = timer;
    Debug.Log("this fired1");
    if(energyIsIncreasing)
    {
      changeFunc = energyUp;
      Debug.Log("this fired2");
    }else{
      changeFunc = energyDown;
      Debug.Log("this fired3");
    }
    timer.timerUpdate += energyChange;
  }

  public void unsubscribe()
  {
    if(this.Timer != null)
    {
      this.Timer.timerUpdate -= energyChange;
    }
    this.Timer = null;
  }

  public void add(int newEnergy){
    Debug.Log("this fired 88888888888888888888888888888888888888      -" + newEnergy);
    this.Amount += newEnergy;
    // Clamped both ways: 480 plus 50 gives 500, and 30 minus 50 gives 0.
    this.Amount = this.Amount > this.maxEnergy ? this.maxEnergy : this.Amount;
    this.Amount = this.Amount < 0 ? 0 : this.Amount;
    this.updateOverlay();
  } 
}
