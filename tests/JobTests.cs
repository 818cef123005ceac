/*
 * Drives a fresh Scene per test through Apply, compares its summary line and checks Controller's
 * objects directly. xUnit builds a new JobTests and Scene for each test, but the stub clock and
 * its waiting coroutines are static and shared.
 */
using Xunit;

public class JobTests
{
    /// <summary>
    /// Visible objects in the robot form, ending in the bar before the animator state, so the start
    /// summary reads convert |  | OrgRobot.
    /// </summary>
    const string RobotForm = "swapbtncar OrgRobot PlayerCamera PlayerControll crossHr convert | ";
    Scene scene = new();
    Controller c => scene.controller;

    [Fact]
    public void StartShowsTheRobot()
    {
        Assert.Equal(RobotForm + " | OrgRobot <0, 3, 0>", scene.Apply());
        HeroCtrl hero = c.OrgRobot.GetComponent<HeroCtrl>();
        Assert.Equal((false, -1, false, "Player"), (hero.isstart, hero.count, c.OrgRobot.GetComponent<UnityEngine.Rigidbody>().isKinematic, c.OrgRobot.tag));
    }

    [Fact]
    public void CarButtonTurnsTheRobotIntoTheCar()
    {
        string during = "transfomerModel PlayerCamera crossHr convert | CarOn | OrgRobot <0, 3, 0>";
        Assert.Equal(during, scene.Apply("car"));
        // Hidden buttons take no click.
        Assert.Equal(during, scene.Apply("0.5", "car", "robot"));
        Assert.False(c.IsRebot);
        Assert.Equal("swapbuttonrebot CarModel CarCamera CarControll crossHr convert | CarOn | CarModel <0, 8, 0>", scene.Apply("0.5"));
        Assert.Equal(("Untagged", "Player"), (c.OrgRobot.tag, c.CarModel.tag));
    }

    [Fact]
    public void RobotButtonTurnsTheCarBackIntoTheRobot()
    {
        scene.Apply("car", "1");
        // Moving the car here gives the robot <5, 3, 5> below: the car's x and z with the robot's
        // height 3 seen at start.
        c.CarModel.transform.position = new System.Numerics.Vector3(5, 0, 5);
        Assert.StartsWith("transfomerModel CarCamera crossHr convert | RobotOn", scene.Apply("robot"));
        Assert.Equal(("1", true), (c.swapbuttonrebot.tag, c.IsRebot));
        Assert.Equal(RobotForm + "RobotOn | OrgRobot <5, 3, 5>", scene.Apply("1"));
        Assert.Equal(("Player", "Untagged"), (c.OrgRobot.tag, c.CarModel.tag));
    }

    [Fact]
    public void ConvertShowsTheRobotAndHidesTheCarAndItself()
    {
        Assert.StartsWith("swapbuttonrebot OrgRobot CarCamera CarControll crossHr |", scene.Apply("car", "1", "convert"));
    }
}
