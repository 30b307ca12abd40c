// Stand-in for the Unity engine, with only the members MimeVex calls.
// A game builds against Unity's own UnityEngine.dll instead.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
            new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }

    /// <summary>
    /// Unlike Unity's Input, acceleration here has a setter.
    /// </summary>
    public static class Input
    {
        // The device's accelerometer: the value last given to it.
        public static Vector3 acceleration { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}
