// The start example, playing the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
    public Controller controller;
    ConversionHandler handler;
    List<GameObject> objects = new();

    public Scene()
    {
        // Its own GameObject is not added to objects, so Apply never lists it.
        controller = new GameObject("Controller").AddComponent<Controller>();
        // Every public GameObject field of Controller gets a fresh object named after the field,
        // so Apply's summary uses field names.
        foreach (FieldInfo field in typeof(Controller).GetFields().Where(field => field.FieldType == typeof(GameObject)))
        {
            objects.Add(new GameObject(field.Name));
            field.SetValue(controller, objects[^1]);
            // Hangs a child Transform at height objects.Count under the object's transform, so the
            // first field's child sits at y 1, while the object itself stays at the origin.
            new Transform(objects[^1].transform).position = new Vector3(0, objects.Count, 0);
        }
        controller.OrgRobot.AddComponent<HeroCtrl>().isstart = true;
        controller.OrgRobot.AddComponent<Rigidbody>().isKinematic = true;
        controller.Transformer = controller.transfomerModel.AddComponent<Animator>();
        controller.map = new GameObject("map").AddComponent<bl_MiniMap>();
        controller.IsRebot = true;
        controller.swapbuttonrebot.SetActive(false);
        controller.CarControll.SetActive(false);
        controller.crossHr.SetActive(false);

        objects.Add(new GameObject("convert"));
        handler = objects[^1].AddComponent<ConversionHandler>();
        BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
        // robot and car are non-public instance fields, reached through reflection; a missing
        // field makes GetField return null and SetValue throw.
        typeof(ConversionHandler).GetField("robot", hidden).SetValue(handler, controller.OrgRobot);
        typeof(ConversionHandler).GetField("car", hidden).SetValue(handler, controller.CarModel);
        typeof(Controller).GetMethod("Start", hidden).Invoke(controller, null);
    }

    // A hidden object takes no click.
    public string Apply(params string[] arguments)
    {
        foreach (string argument in arguments)
        {
            // car, robot and convert pick a button; any other argument is read as seconds for the
            // stub clock, and float.Parse throws on text like jump.
            GameObject button = argument switch { "car" => controller.swapbtncar, "robot" => controller.swapbuttonrebot, "convert" => handler.gameObject, _ => null };
            if (button == null)
            {
                MonoBehaviour.Pass(float.Parse(argument));
            }
            else if (button.activeSelf)
            {
                (button == handler.gameObject ? handler.ConvertToRobot : (Action)controller.SwapModel)();
            }
        }
        // Joins the active objects' names in creation order, then the animator state, which is
        // empty until something calls Play, and then the minimap target with its position.
        return $"{string.Join(" ", objects.Where(shown => shown.activeSelf).Select(shown => shown.name))} | {controller.Transformer.stateName} | {controller.map.m_Target.name} {controller.map.m_Target.transform.position}";
    }

    static void Main(string[] args)
    {
        Scene scene = new();
        Console.WriteLine($"start: {scene.Apply()}");
        foreach (string argument in args)
        {
            Console.WriteLine($"{argument}: {scene.Apply(argument)}");
        }
    }
}
