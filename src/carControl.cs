/*
 * Drives a four-wheeled car each frame from touchAccel and touchSteer, which are set from outside,
 * through four WheelColliders, and keeps the wheel meshes, steering knuckles, engine pitch and
 * smoke in step with the physics. Start saves the friction curves and reads the stored strength
 * for the selected car. Update turns the brake button and throttle into brake, reverse or drive,
 * and scales top speed by the remaining strength. It then calls HandBrake, WheelPosition and
 * EngineSound in that order. Collisions lower the strength, and when it reaches zero in a stage
 * the clock is told the game is over.
 */
using UnityEngine;
using UnityEngine.UI;

public class carControl : MonoBehaviour
{

    public WheelCollider wheelFL;
    public WheelCollider wheelFR;
    public WheelCollider wheelBL;
    public WheelCollider wheelBR;

    public Transform wheelFRTrans;
    public Transform wheelFLTrans;
    public Transform wheelBRTrans;
    public Transform wheelBLTrans;
    public Transform steerFR;
    public Transform steerFL;

    public float currentSpeed;

    /// <summary>
    /// Static, so one brake flag is shared by every instance; Update sets it each frame and
    /// HandBrake reads it.
    /// </summary>
    public static bool braked;
    public bool brakeBtt;
    /// <summary>
    /// The my… curves keep the wheels' own friction; the slip… curves are copies with changed
    /// stiffness, used while braking above 10 m/s.
    /// </summary>
    WheelFrictionCurve mySidewayFriction;
    WheelFrictionCurve myForwardFriction;
    WheelFrictionCurve slipSidewayFriction;
    WheelFrictionCurve slipForwardFriction;

	/// <summary>
	/// Speed thresholds in km/h, in ascending order, that EngineSound treats as gear boundaries.
	/// </summary>
	public int[] gearRatio;

    public GameObject skidSmoke1;
    public GameObject skidSmoke2;
    public GameObject skidSmoke3;
    public GameObject skidSmoke4;

    

    /// <summary>
    /// Set once the brake is held at or below 1 km/h; while it stays set, the brake button drives
    /// backwards.
    /// </summary>
    bool backGear;

    

    /// <summary>
    /// Speed in m/s at which steering reaches heighSpeedSteerAngle; below it the angle is blended
    /// between the two limits.
    /// </summary>
    public float lowestSteerAtSpeed = 50;
    public float lowSpeedSteerAngle = 20;
    public float heighSpeedSteerAngle = 15;

    public float decellarationSpeed = 30f;
    public float maxTorque = 50;
    public float topSpeed = 30;
    public float backSpeed = -50;
    public float maxBrakeTorque = 500;

    public float touchAccel;
    public float touchSteer;

    /// <summary>
    /// Full strength per car, indexed by carNo - 1, so carNo must run from 1 to 16.
    /// </summary>
    int[] originStrength = { 100, 65, 70, 80, 85, 95, 100, 125, 140, 155, 160, 185, 200, 250, 305, 305 };
    public int strength;
    public int nowStrength;
    /// <summary>
    /// Handling factor from 0.3 to 1 that scales top speed and is passed to the stSmoke object.
    /// </summary>
    public float stRatio;
    public int carNo;
    float nowTopspeed;
    public GameObject GameOver;

    public float MagnetTime;
    public float NguideTime;
    public int SwatchTime;


    /// <summary>
    /// Smoothed steering input in the range -1 to 1, which follows touchSteer at a limited rate.
    /// </summary>
    public float steadySteer;
    public Vector3 cOfMess;
    public AudioClip collisionSound;
    public AudioClip explosionSound;
    public AudioClip itemSound;
    AudioSource audioC;

    // Use this for initialization
    void Start()
    {
        braked = false;
        
        audioC = GetComponent<AudioSource>();

        PlayerPrefs.SetFloat("fxsVol", 1f);

        audioC.Play();

        GetComponent<Rigidbody>().centerOfMass = cOfMess;
        myForwardFriction = wheelBL.forwardFriction;
        mySidewayFriction = wheelBL.sidewaysFriction;
        slipForwardFriction = wheelBL.forwardFriction;
        slipSidewayFriction = wheelBL.sidewaysFriction;
        // Only the rear-left wheel's curves are read; SetSlip later gives all four wheels these
        // same curves.
        slipForwardFriction.stiffness = 3;
        slipSidewayFriction.stiffness = 0.5f;

        // Seeds only car 1, so a first run has a saved value; GetInt returns 0 for an absent key,
        // which Update treats as full handling.
        if (!PlayerPrefs.HasKey("car1strength"))
        {
            PlayerPrefs.SetInt("car1strength", 100);
        }
        carNo = PlayerPrefs.GetInt("playerCarNo");
        nowStrength = PlayerPrefs.GetInt("car" + carNo + "strength");
        // A playerCarNo of 0, which is what an unset key reads as, gives index -1 here.
        strength = originStrength[carNo - 1];

        // Passes the item durations to the question UI only when that object is in the scene.
        if ( GameObject.Find("QuestionText"))
        {
            GameObject gui = GameObject.Find("QuestionText");
            guiText guiScript = gui.GetComponent<guiText>();
            guiScript.magnetTime = MagnetTime;
            guiScript.nGuideTime = NguideTime;
        }
        

        // Speed threshold 5, with 12 substeps below it and 15 above.
        wheelFL.ConfigureVehicleSubsteps(5, 12, 15);
        wheelFR.ConfigureVehicleSubsteps(5, 12, 15);
        wheelBL.ConfigureVehicleSubsteps(5, 12, 15);
        wheelBR.ConfigureVehicleSubsteps(5, 12, 15);
    }


    void Update()
    {

        // Checked in order: full throttle clears brake and reverse; brake while moving brakes;
        // brake with reverse armed drives at -1; brake at a standstill arms reverse for the next
        // frame. Example: holding brake from 20 km/h brakes down to 1 km/h, then arms backGear,
        // and on the following frame sets touchAccel to -1.
        if (touchAccel == 1f)
        {
            braked = false;
            backGear = false;
        }
        else if (brakeBtt && !backGear && currentSpeed > 1f)
        {
            braked = true;
        }
        else if (brakeBtt && backGear)
        {
            braked = false;
            touchAccel = -1f;
        }
        else if (brakeBtt && currentSpeed <= 1f)
        {
            backGear = true;
        }
        else
        {
            // Any throttle value other than exactly 1 is cleared here when the brake is not held.
            touchAccel = 0f;
            braked = false;
            backGear = false;
        }

        // A strength of 0, including an absent saved value, gives full handling rather than the
        // minimum.
        if (nowStrength == 0)
        {
            stRatio = 1f;
        }
        else
        {
            // Lerp clamps, so strength above full still gives 1. Example: 50 of 100 gives 0.3 +
            // 0.7 × 0.5 = 0.65, so a top speed of 30 becomes 19.5.
            stRatio = Mathf.Lerp(0.3f, 1f, (float)nowStrength / (float)strength);
        }

        nowTopspeed = topSpeed * stRatio;

        // Looked up every frame; Update fails if no object named stSmoke exists.
        GameObject stSmokeCube = GameObject.Find("stSmoke");
        stSmokeScript smokeScript = stSmokeCube.GetComponent<stSmokeScript>();
        smokeScript.stRatio = stRatio;

        // m/s × 3.6 gives km/h. A magnitude is never negative, so reversing also reads as
        // positive.
        currentSpeed = gameObject.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

        // Drive torque is applied only below the scaled top speed; with the default backSpeed of
        // -50 the second test always holds.
        if (currentSpeed < nowTopspeed && currentSpeed > backSpeed)
        {
            wheelBR.motorTorque = maxTorque * touchAccel;
            wheelBL.motorTorque = maxTorque * touchAccel;
        }
        else
        {
            wheelBR.motorTorque = 0;
            wheelBL.motorTorque = 0;
        }

        // Lerp clamps this ratio at 1. Example: 25 m/s with the default 50 gives 0.5, so the angle
        // is Lerp(20, 15, 0.5) = 17.5 degrees.
        float steeringSquare = gameObject.GetComponent<Rigidbody>().velocity.magnitude / lowestSteerAtSpeed;

        //부드러운 핸들링 고안!
        if (touchSteer == 1f)
        {
            // Ramps at 2 per second, so going from centre to full lock takes about half a second.
            if (steadySteer < 1f)
            {
                steadySteer = steadySteer + Time.deltaTime * 2;
            }
            else
                steadySteer = 1f;
        }
        if (touchSteer == -1f)
        {
            if (steadySteer > -1f)
            {
                steadySteer = steadySteer - Time.deltaTime * 2;
            }
            else
                steadySteer = -1f;
        }
        // With no input, steering returns at twice the rate and snaps to 0 inside ±0.1.
        if (touchSteer == 0)
        {
            if (steadySteer > 0.1f)
            {
                steadySteer = steadySteer - Time.deltaTime * 4;
            }
            else if (steadySteer < -0.1f)
            {
                steadySteer = steadySteer + Time.deltaTime * 4;
            }
            else
                steadySteer = 0;
        }

        float steeringAngle = Mathf.Lerp(lowSpeedSteerAngle, heighSpeedSteerAngle, steeringSquare) * steadySteer;

        wheelFL.steerAngle = steeringAngle;
        wheelFR.steerAngle = steeringAngle;

        HandBrake();

        // rpm / 60 × 360 gives degrees per second, and × deltaTime gives this frame's spin.
        // Example: 120 rpm at 0.02 s turns 14.4 degrees.
        wheelFRTrans.Rotate(wheelFR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelFLTrans.Rotate(wheelFL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelBRTrans.Rotate(wheelBR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelBLTrans.Rotate(wheelBL.rpm / 60 * 360 * Time.deltaTime, 0, 0);

        // Moves only the position, so the spin just applied is kept.
        WheelPosition();

        steerFR.localEulerAngles = new Vector3(0, wheelFR.steerAngle, 0);
        steerFL.localEulerAngles = new Vector3(0, wheelFR.steerAngle, 0);

        EngineSound();

        // Smoke depends only on speed above 10 km/h, not on actual wheel slip.
        if (currentSpeed > 10f || currentSpeed < -10f)
        {
            skidSmoke1.GetComponent<ParticleEmitter>().emit = true;
            skidSmoke2.GetComponent<ParticleEmitter>().emit = true;
            skidSmoke3.GetComponent<ParticleEmitter>().emit = true;
            skidSmoke4.GetComponent<ParticleEmitter>().emit = true;
        }
        else
        {
            skidSmoke1.GetComponent<ParticleEmitter>().emit = false;
            skidSmoke2.GetComponent<ParticleEmitter>().emit = false;
            skidSmoke3.GetComponent<ParticleEmitter>().emit = false;
            skidSmoke4.GetComponent<ParticleEmitter>().emit = false;
        }

        //캐릭터 스트렝스가 0 이하로 떨어지면 게임오버 텍스트 출력 
        if (nowStrength <= 0 && PlayerPrefs.HasKey("car" + carNo + "strength") && GameObject.Find("TimeText"))
        {
            // Reset to 1 so the block fires once and the saved value stays positive. A saved 0
            // would read as full handling. A car not owned (no saved value) and a car outside a
            // stage (no clock, as in the garage) are left alone.
            nowStrength = 1;
            PlayerPrefs.SetInt("car" + carNo + "strength", nowStrength);
            GameObject timeText = GameObject.Find("TimeText");
            timeScript scriptT = timeText.GetComponent<timeScript>();
            // The stage clock reacts to this flag; the car only raises it.
            scriptT.gameover = true;
        }

    }

    /// <summary>
    /// For each wheel, a ray is cast down from the collider as far as radius plus suspension
    /// travel, and a hit puts the mesh centre one radius above the ground. With no hit, the mesh
    /// hangs at full suspension extension.
    /// </summary>
    void WheelPosition()
    {
        RaycastHit hit;
        Vector3 wheelPos;
        if (Physics.Raycast(wheelFR.transform.position, -wheelFR.transform.up, out hit, wheelFR.radius + wheelFR.suspensionDistance))
        {
            wheelPos = hit.point + wheelFR.transform.up * wheelFR.radius;
        }
        else
            wheelPos = wheelFR.transform.position - wheelFR.transform.up * wheelFR.suspensionDistance;

        wheelFRTrans.position = wheelPos;

        if (Physics.Raycast(wheelFL.transform.position, -wheelFL.transform.up, out hit, wheelFL.radius + wheelFL.suspensionDistance))
        {
            wheelPos = hit.point + wheelFL.transform.up * wheelFL.radius;
        }
        else
            wheelPos = wheelFL.transform.position - wheelFL.transform.up * wheelFL.suspensionDistance;

        wheelFLTrans.position = wheelPos;

        if (Physics.Raycast(wheelBL.transform.position, -wheelBL.transform.up, out hit, wheelBL.radius + wheelBL.suspensionDistance))
        {
            wheelPos = hit.point + wheelBL.transform.up * wheelBL.radius;
        }
        else
            wheelPos = wheelBL.transform.position - wheelBL.transform.up * wheelBL.suspensionDistance;

        wheelBLTrans.position = wheelPos;

        if (Physics.Raycast(wheelBR.transform.position, -wheelBR.transform.up, out hit, wheelBR.radius + wheelBR.suspensionDistance))
        {
            wheelPos = hit.point + wheelBR.transform.up * wheelBR.radius;
        }
        else
            wheelPos = wheelBR.transform.position - wheelBR.transform.up * wheelBR.suspensionDistance;

        wheelBRTrans.position = wheelPos;

    }

    /// <summary>
    /// Puts full brake torque on all four wheels; above 10 m/s the low sideways stiffness lets the
    /// car slide. Otherwise, and whenever the brake is off, the saved curves are restored every
    /// frame.
    /// </summary>
    void HandBrake()
    {
        if (braked)
        {
            wheelBR.brakeTorque = maxBrakeTorque;
            wheelBL.brakeTorque = maxBrakeTorque;
            wheelFR.brakeTorque = maxBrakeTorque;
            wheelFL.brakeTorque = maxBrakeTorque;

            if (GetComponent<Rigidbody>().velocity.magnitude > 10)
            {
                SetSlip(slipForwardFriction, slipSidewayFriction);
            }
            else
                SetSlip(myForwardFriction, mySidewayFriction);
        }
        else
        {
            wheelBR.brakeTorque = 0;
            wheelBL.brakeTorque = 0;
            wheelFR.brakeTorque = 0;
            wheelFL.brakeTorque = 0;

            SetSlip(myForwardFriction, mySidewayFriction);
        }
    }

    /// <summary>
    /// WheelFrictionCurve is a struct, so each wheel receives its own copy.
    /// </summary>
    void SetSlip(WheelFrictionCurve currentForwaredFriction, WheelFrictionCurve currentSidwayFriction)
    {
        wheelBL.forwardFriction = currentForwaredFriction;
        wheelBR.forwardFriction = currentForwaredFriction;
        wheelFL.forwardFriction = currentForwaredFriction;
        wheelFR.forwardFriction = currentForwaredFriction;

        wheelBL.sidewaysFriction = currentSidwayFriction;
        wheelBR.sidewaysFriction = currentSidwayFriction;
        wheelFL.sidewaysFriction = currentSidwayFriction;
        wheelFR.sidewaysFriction = currentSidwayFriction;


    }

    /// <summary>
    /// Finds the first threshold above the speed and maps the speed's place in that band to a pitch
    /// of 0.7 to 1.7. Example: with {20, 50, 80} at 35 km/h, i is 1, the band is 20–50, and the
    /// pitch is 0.5 + 0.7 = 1.2.
    /// </summary>
    void EngineSound()
    {
        int i = 0;
        for (; i < gearRatio.Length; i++)
        {
            if (gearRatio[i] > currentSpeed)
                break;
        }

        float gearMinFrequency = 0;
        float gearMaxFrequency = 0;

        if (i == 0)
            gearMinFrequency = 0;
        else
            gearMinFrequency = gearRatio[i - 1];

        gearMaxFrequency = gearRatio[i];

        float engineValue = (currentSpeed - gearMinFrequency) / (gearMaxFrequency - gearMinFrequency);

        audioC.pitch = engineValue + 0.7f;
    }

    /// <summary>
    /// Each contact point costs one strength and replays the sound, so a hit with three contacts
    /// costs 3. Objects tagged gui or answerO are exempt. A Bomb also passes this filter, so it
    /// costs its contacts plus 30.
    /// </summary>
    private void OnCollisionEnter(Collision other)
    {
        if (other.transform != transform && other.contacts.Length > 0 && other.gameObject.tag != "gui" && other.gameObject.tag != "answerO")
        {
            for (int i = 0; i < other.contacts.Length; i++)
            {
                audioC.PlayOneShot(collisionSound, 0.2f);

                nowStrength -= 1;
                // Saved after every decrement, so the loss lasts beyond the scene.
                PlayerPrefs.SetInt("car" + carNo + "strength", nowStrength);
            }
        }
        if (other.gameObject.tag == "Bomb")
        {
            // Applies an impulse of 10000 upward, with random X and Z from 1 to 9999, since the
            // integer Range excludes its maximum.
            GetComponent<Rigidbody>().AddForce(Random.Range(1, 10000), 10000, Random.Range(1, 10000), ForceMode.Impulse);
            nowStrength -= 30;
            PlayerPrefs.SetInt("car" + carNo + "strength", nowStrength);
            audioC.PlayOneShot(explosionSound, 1f);
        }
        if (other.gameObject.tag == "gui")
        {
            audioC.PlayOneShot(itemSound, 1f);
        }



    }



}
