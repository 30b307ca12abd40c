// Reads samples "x y z" (in g) from standard input, one a line, and prints the library's readings
// for each; a line "calibrate" calibrates.
using System.Globalization;
using MimeVex;
using UnityEngine;

string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.Trim() == "calibrate")
    {
        SELTETRAAccelerometer.Caliberate();
        continue;
    }
    // Parses "0.5" the same in every locale; a line with fewer than three numbers throws at g[2].
    var g = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries),
        n => float.Parse(n, CultureInfo.InvariantCulture));
    Input.acceleration = new Vector3(g[0], g[1], g[2]);
    // Each filtered read steps the shared filter once, so x, y and z come from three steps.
    Console.WriteLine($"filtered {SELTETRAAccelerometer.x} {SELTETRAAccelerometer.y} {SELTETRAAccelerometer.z}");
    Console.WriteLine($"raw {SELTETRAAccelerometer.rawX} {SELTETRAAccelerometer.rawY} {SELTETRAAccelerometer.rawZ}");
}
