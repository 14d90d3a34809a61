/*
 * Drives one verification session: opens it with factor 8, defines prompt strings, lists enrolled
 * fingers 2, 6 and 7 with 7 as default, runs a capture and prints its status, the chosen finger's
 * name and the matching mode.
 */
using System;
using System.Text;

// Does the host program's part: opens a session, lets the person capture, prints what came back.
static class Program
{
    private static unsafe void DefineString(int stringId, string text)
    {
        // Appends a NUL and pins the ASCII bytes only for the duration of the call.
        fixed (byte* p = Encoding.ASCII.GetBytes(text + "\0"))
        {
            SessionImpl.DefineString(stringId, (sbyte*)p);
        }
    }

    [STAThread]
    private static unsafe void Main()
    {
        using (SessionImpl session = new SessionImpl())
        {
            // Factor 7 is tried first only to print its result; the tests expect a nonzero code
            // for it and 0 for factor 8, whose result is not printed.
            Console.WriteLine("Open with factor 7: " + session.Open(7, 0, 0, null, 0, null));
            session.Open(8, 0, 0, null, 0, null);

            DefineString(12, "Verify your fingerprint");
            DefineString(11, "Place your");
            DefineString(2, "right index finger");
            DefineString(6, "left thumb");
            DefineString(7, "left index finger");

            byte[] enrolled = { 0x02, 0x06, 0x07 };
            fixed (byte* p = enrolled)
            {
                session.SetEnrollments(p, (uint)enrolled.Length, 0x07);
            }

            int status = session.Capture(0, 0);

            byte selected;
            session.SelectedEnrollment(&selected);
            ushort mode;
            session.GetMatchingMode(&mode);
            Console.WriteLine("Capture status: " + status);
            Console.WriteLine("Selected finger: " + SessionImpl.GetFingerType(selected));
            Console.WriteLine("Matching mode: " + mode);
        }
    }
}
