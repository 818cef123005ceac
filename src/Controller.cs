/*
 * Switches the player between a robot form and a car form. SwapModel hides the outgoing model and
 * shows transfomerModel at its pose with an animation, then a coroutine waits one second and
 * activates the target model with its camera, controls, minimap target and "Player" tag. IsRebot
 * records the current form, and Start sets up the robot form with no wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Controller : MonoBehaviour
{

    public GameObject swapbuttonrebot;
    public GameObject swapbtncar;
    public GameObject transfomerModel;
    public GameObject CarModel;
    public GameObject OrgRobot;

    public GameObject PlayerCamera;
    public GameObject CarCamera;

    public GameObject PlayerControll;
    public GameObject CarControll;

    public bl_MiniMap map;

    public bool IsRebot;
    public Animator Transformer;

    public GameObject crossHr;

    Vector3 offset;

    void Start()
    {
        StartCoroutine(RobotModelOn(true));
    }

    /// <summary>
    /// Each call flips IsRebot. The button for the other direction stays hidden until the coroutine
    /// shows it.
    /// </summary>
    public void SwapModel()
    {
        if (IsRebot)
        {
            swapbtncar.SetActive(false);

            IsRebot = false;

            // The pose is read from OrgRobot's first child, not its root.
            transfomerModel.transform.position = OrgRobot.transform.GetChild(0).position;
            transfomerModel.transform.rotation = OrgRobot.transform.GetChild(0).rotation;

            OrgRobot.SetActive(false);

            // The car is placed now while still inactive, so RobotModelOff reveals it at this
            // pose.
            CarModel.transform.position = transfomerModel.transform.position;
            CarModel.transform.rotation = transfomerModel.transform.rotation;

            transfomerModel.SetActive(true);

            PlayerControll.SetActive(false);

            Transformer.Play("CarOn");

            StartCoroutine(RobotModelOff());
        }
        else
        {

            swapbuttonrebot.SetActive(false);
            swapbuttonrebot.tag = "1";
            IsRebot = true;

            transfomerModel.transform.position = CarModel.transform.position;
            transfomerModel.transform.rotation = CarModel.transform.rotation;

            CarModel.SetActive(false);

            transfomerModel.SetActive(true);
            CarControll.SetActive(false);

            Transformer.Play("RobotOn");

            StartCoroutine(RobotModelOn(false));
        }
    }


    IEnumerator RobotModelOff()
    {
        yield return new WaitForSeconds(1f);
        CarModel.SetActive(true);
        CarCamera.SetActive(true);
        transfomerModel.SetActive(false);
        PlayerCamera.SetActive(false);

        CarControll.SetActive(true);
        swapbuttonrebot.SetActive(true);
        map.m_Target = CarModel;
        OrgRobot.tag = "Untagged";
        CarModel.tag = "Player";
    }

    /// <summary>
    /// When fromStart is true, the one-second wait and the swapbtncar reveal are skipped, because
    /// no transform animation is playing.
    /// </summary>
    IEnumerator RobotModelOn(bool fromStart)
    {
        if(!fromStart)
        {
            yield return new WaitForSeconds(1f);

        }
        PlayerControll.SetActive(true);
        PlayerCamera.SetActive(true);
        OrgRobot.SetActive(true);
        OrgRobot.GetComponent<HeroCtrl>().isstart = false;
        OrgRobot.GetComponent<HeroCtrl>().count = -1;

        // The robot takes the pose of transfomerModel's first child. At startup this is wherever
        // transfomerModel already sits.
        OrgRobot.transform.position = transfomerModel.transform.GetChild(0).position;
        OrgRobot.transform.rotation = transfomerModel.transform.GetChild(0).rotation;
        transfomerModel.SetActive(false);

        OrgRobot.GetComponent<Rigidbody>().isKinematic = false;

        crossHr.SetActive(true);

        CarModel.SetActive(false);
        // The car's rotation is reset while hidden. The next car swap overwrites it from
        // transfomerModel anyway.
        CarModel.transform.rotation = Quaternion.identity;
        CarCamera.SetActive(false);

        if(!fromStart)
        {
            swapbtncar.SetActive(true);
        }
        // The minimap target and the "Player" tag move to whichever model is active.
        map.m_Target = OrgRobot;
        OrgRobot.tag = "Player";
        CarModel.tag = "Untagged";

    }
}
