// A plain stand-in for the fingerprint sensors and the card behind scHandle and scContext.
// They are devices that this machine does not have: this class names two attached sensors,
// and a capture on either ends at once with status 0, as there is no finger to wait for.
static class FingerprintSensors
{
    /// <summary>
    /// The names of the attached sensors; a sensor's unit is its index here.
    /// </summary>
    public static readonly string[] Names = { "Fingerprint sensor 1", "Fingerprint sensor 2" };

    /// <summary>
    /// Captures a fingerprint on the given unit and returns its status, 0 for success.
    /// </summary>
    public static uint Capture(uint scHandle, uint scContext, int unit)
    {
        uint ret = 0;
        return ret;
    }
}
