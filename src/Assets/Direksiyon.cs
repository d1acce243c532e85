/*
 * Each frame, steers the car from the on-screen joystick: both front wheels are turned to face a
 * marker offset sideways by the steering value, and while throttle exceeds 1 in magnitude the car
 * body is yawed. All objects are looked up by name every frame, and EngineRun on CarControl
 * supplies throttle, speed and grip state.
 */
using CnControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Direksiyon : MonoBehaviour
{
    public int Gyr;
    public int Keycommand;
    public float bolen;
    public float dirx;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        var joystick = GameObject.Find("Joystick").GetComponent<SimpleJoystick>();

        var car = GameObject.Find("STI-Prefab");

        var control = GameObject.Find("CarControl");
        var engrun = control.GetComponent<EngineRun>();

        // Any other Keycommand leaves dirx at its previous value.
        if (Keycommand == 0) dirx = joystick.joyx;

        if (Keycommand == 1)
        {
        }

        var onteker = GameObject.Find("burun");
        var onyon = GameObject.Find("OnTekerYon");

        var solteker = GameObject.Find("LFS");
        var sagteker = GameObject.Find("RFS");

        onyon.transform.position = onteker.transform.localPosition;
        onyon.transform.LookAt(car.transform.position);
        // The marker sits 10 units ahead of the nose, and dirx 3 shifts its x by -0.5.
        onyon.transform.localPosition = new Vector3(onteker.transform.localPosition.x + -dirx / 6f, onteker.transform.localPosition.y, onteker.transform.localPosition.z + 10);

        solteker.transform.LookAt(onyon.transform.position);
        sagteker.transform.LookAt(onyon.transform.position);

        if (Mathf.Abs(engrun.Gaz) > 1.0f)
        {
            bolen = dirx / 30f;
            // Small inputs are doubled: dirx 6 gives 0.2, then 0.4, while dirx 15 stays at 0.5.
            if (Mathf.Abs(bolen) < 0.3) bolen = bolen * 2;

            if (engrun.Handbreak == 1)
            {
                // Direction follows the sign of Hiz, so zero speed gives no yaw.
                if (engrun.Hiz < 0f) car.transform.Rotate(Vector3.up, bolen * 2);

                if (engrun.Hiz > 0f) car.transform.Rotate(-Vector3.up, bolen * 2);
            }
            else if (engrun.ForceNoting == 1.0f)
            {
                if (engrun.Hiz < 0f) car.transform.Rotate(Vector3.up, bolen * 1);

                if (engrun.Hiz > 0f) car.transform.Rotate(-Vector3.up, bolen * 1);
            }
            else
            {
                // Lower Buzlanma turns harder, so Buzlanma 5 doubles bolen.
                if (engrun.Hiz < 0f) car.transform.Rotate(Vector3.up, bolen * (10f / engrun.Buzlanma));

                if (engrun.Hiz > 0f) car.transform.Rotate(-Vector3.up, bolen * (10f / engrun.Buzlanma));
            }
        }
    }

    public void GyroOnOff()
    {
        if (Gyr == 0)
            Gyr = 1;
        else
            Gyr = 0;
    }
}
