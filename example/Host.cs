// The engine's part in building a scene and running the bus into a stop, for the start and the tests.
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    // As the scene would: the script on its object, an object for each of its public GameObject and
    // Text fields (a stop with a trigger and the tag that the script looks for), then Start.
    public static T Scene<T>(GameObject owner, string tagPrefix = "") where T : MonoBehaviour, new()
    {
        var script = owner.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
        {
            if (field.FieldType != typeof(GameObject) && field.FieldType != typeof(Text))
            {
                continue;
            }
            var obj = new GameObject(field.Name);
            if (field.Name.Contains("Durak"))
            {
                obj.tag = tagPrefix + field.Name.Replace("Alinan", "Alınan").Replace("Birakilan", "Bırakılan");
                obj.AddComponent<Collider>();
            }
            field.SetValue(script, field.FieldType == typeof(Text) ? obj.AddComponent<Text>() : obj);
        }
        owner.SendMessage("Start");
        return script;
    }

    // A map: the bus with its controller, its Rigidbody and the mission script.
    public static T Map<T>(string tagPrefix = "") where T : MonoBehaviour, new()
    {
        var bus = new GameObject("Bus");
        bus.AddComponent<CarControllerV2>();
        bus.AddComponent<Rigidbody>();
        return Scene<T>(bus, tagPrefix);
    }

    // The bus runs into a stop at that speed: physics sends the trigger for a few steps, each after
    // the bus's Update, only while the stop is active and time runs; then one more frame.
    public static void Stop(MonoBehaviour mission, GameObject stop, float speed = 0)
    {
        var bus = mission.gameObject;
        bus.GetComponent<Rigidbody>().velocity = new Vector3(speed, 0, 0);
        for (int step = 0; step < 3 && stop.activeSelf && Time.timeScale > 0; step++)
        {
            bus.SendMessage("Update");
            bus.SendMessage("OnTriggerStay", stop.GetComponent<Collider>());
        }
        bus.SendMessage("Update");
    }

    // A frame in which that key is released.
    public static void KeyUp(GameObject obj, KeyCode key)
    {
        Input.keysUp.Add(key);
        obj.SendMessage("Update");
        Input.keysUp.Clear();
    }
}
