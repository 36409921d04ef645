using UnityEngine;

public class MiniGunInteraction : MonoBehaviour {

     
    public Transform Barrels;
    public ParticleSystem FxShells;
    public ParticleSystem FxMuzzle;
     
    private float SpinUpTimer; // keeps track of rate of spin at any given time
    private bool Firing; // a flag to determine if we're spooling up or spooling down
    private float theta; // an amount of spin for this physics update
    private bool playing;

    public float MaxSpinRate = 1500.0f; // maximum spin rate in degrees per second
    /// <summary>
    /// This must be above zero because the timer is divided by it below.
    /// </summary>
    public float SpinUpTime = 2.0f; // length of time in seconds to spin the barrels up to max rate

    // Use this for initialization
    void Start () {

        Firing = false;
	
	}

    /// <summary>
    /// This has the same effect as machineGunRotationTrue.
    /// </summary>
    public void RotateMachineGun() {

        Firing = true;
    
    }

    /// <summary>
    /// MachineGunFire calls this or machineGunRotationFalse every frame, depending on the button
    /// state.
    /// </summary>
    public void machineGunRotationTrue()
    {

        Firing = true;

    }

    public void machineGunRotationFalse()
    {
        Firing = false;
    }
	// Update is called once per frame
	void Update () 
    {

        if (Firing)  // we want to spin up over a period of time NOTE: paritcle effects will obviously play too early
        {
            // a counter that increments by deltaTime until it reaches SpinUpTime. it's clamped between 0 and SpinUpTime
            SpinUpTimer = Mathf.Clamp(SpinUpTimer + Time.deltaTime, 0, SpinUpTime);
            // Effects start only when the barrels reach full spin, and only once per spin-up.
            if (SpinUpTimer >= SpinUpTime && !playing)
            {
                playing = true;
                if (FxShells != null)
                    FxShells.Play(); // play the particle effects
                if (FxMuzzle != null)
                    FxMuzzle.Play();
            }
        }
        else // if not firing (i.e., spinning down) then we move the counter down by deltaTime until it reaches 0
        {
            // a counter that decrements by deltaTime until it reaches 0. it's clamped between 0 and SpinUpTime
            SpinUpTimer = Mathf.Clamp(SpinUpTimer - Time.deltaTime, 0, SpinUpTime);
            // Effects stop as soon as firing ends, while the barrels are still slowing down.
            if (!Firing && playing) // turn off particle fx when we hit or go below 0
            {
                playing = false;
                if (FxShells != null)
                    FxShells.Stop();
                if (FxMuzzle != null)
                    FxMuzzle.Stop();
            }
        }
        // what fraction of the SpinUpTime have we reached?
        // the rotation for this physics update is that fraction of the maximum spin rate
        theta = (SpinUpTimer / SpinUpTime) * (MaxSpinRate * Time.deltaTime);
        // rotate the barrels on the z axis (like the hands of a clock)
        Barrels.transform.Rotate(0.0f, 0.0f, theta);
    }
}
