/*
 * Checks that the filtered and raw readings each return zero and log one "DLL Expired." line per
 * read, and that calibrating only logs that line. Every check runs its calls through a helper that
 * sets a nonzero sample and captures console output.
 */
using MimeVex;
using UnityEngine;
using Xunit;

public class SELTETRAAccelerometerTests
{
    static readonly Func<float>[] Raw =
        { () => SELTETRAAccelerometer.rawX, () => SELTETRAAccelerometer.rawY, () => SELTETRAAccelerometer.rawZ };

    static string[] Log(Action job)
    {
        // A nonzero sample means a zero reading cannot come from the input itself.
        Input.acceleration = new Vector3(0.1f, 0.2f, -0.98f);
        var output = new StringWriter();
        // The Debug.Log shown writes to Console, so this redirect captures the library's log
        // lines.
        Console.SetOut(output);
        job();
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    static void AssertExpired(params Func<float>[] readings)
    {
        float[] values = null;
        var log = Log(() => values = Array.ConvertAll(readings, read => read()));
        // A new float array of length n holds n zeros, so three reads must give {0, 0, 0}.
        Assert.Equal(new float[readings.Length], values);
        Assert.Equal(Enumerable.Repeat("DLL Expired.", readings.Length), log);
    }

    [Fact]
    public void FilteredReadingsAreZeroOnceExpired() =>
        AssertExpired(() => SELTETRAAccelerometer.x, () => SELTETRAAccelerometer.y, () => SELTETRAAccelerometer.z);

    [Fact]
    public void RawReadingsAreZeroOnceExpired() => AssertExpired(Raw);

    [Fact]
    public void CaliberateDoesNothingOnceExpired()
    {
        Assert.Equal(new[] { "DLL Expired." }, Log(SELTETRAAccelerometer.Caliberate));
        // Calibrating must leave the raw readings still zeroed and logging.
        AssertExpired(Raw);
    }
}
