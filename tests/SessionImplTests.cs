/*
 * Tests SessionImpl through its public calls: Open results per factor, finger code names, and a
 * full Capture whose dialog is driven by a timer on the same thread. The capture test keeps an
 * order: Open with 8, then the enrollments and the title string, before Capture, after which the
 * selected finger and matching mode are read back.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BioVerificationLib;
using Xunit;

public class SessionImplTests
{
    private static unsafe void DefineString(int stringId, string text)
    {
        fixed (byte* p = Encoding.ASCII.GetBytes(text + "\0"))
        {
            SessionImpl.DefineString(stringId, (sbyte*)p);
        }
    }

    // Runs Capture while a timer finds the open dialog, reads its title and chooses a sensor.
    private static string CaptureChoosingSensor(SessionImpl session, out int status)
    {
        string title = null;
        int ticks = 0;
        using (Timer timer = new Timer { Interval = 100 })
        {
            // A Windows Forms timer ticks only while this thread pumps messages, so its ticks
            // arrive while Capture is running its dialog.
            timer.Tick += (sender, e) =>
            {
                SessionCaptureDialog dialog = Application.OpenForms.OfType<SessionCaptureDialog>().FirstOrDefault();
                if (dialog == null)
                {
                    return;
                }
                if (title == null)
                {
                    title = dialog.Text;
                    // Choosing sensor 0 starts the capture, which is expected to close the dialog;
                    // later ticks only count toward the limit of 50 ticks of 100 ms, about 5
                    // seconds.
                    dialog.cbScanners.SelectedIndex = 0;
                }
                else if (++ticks > 50)
                {
                    // The capture did not close the dialog by itself.
                    dialog.Close();
                }
            };
            timer.Start();
            // Blocks until the dialog closes; the timer is disposed only after it returns.
            status = session.Capture(0, 0);
        }
        return title;
    }

    [Fact]
    public unsafe void CaptureRunsTheDialogWithTheDefinedTitle()
    {
        using (SessionImpl session = new SessionImpl())
        {
            Assert.Equal(0, session.Open(8, 0, 0, null, 0, null));
            byte[] enrolled = { 0x02, 0x07 };
            fixed (byte* p = enrolled)
            {
                session.SetEnrollments(p, 2, 0x07);
            }
            DefineString(12, "Verify your finger");
            CaptureState.status = 1;

            int status;
            Assert.Equal("Verify your finger", CaptureChoosingSensor(session, out status));
            Assert.Equal(0, status);
            byte selected;
            session.SelectedEnrollment(&selected);
            Assert.Equal(0x07, selected);
            ushort mode;
            session.GetMatchingMode(&mode);
            Assert.Equal(0, mode);

            // A null pointer for string 12 brings back the default title.
            SessionImpl.DefineString(12, null);
            Assert.Equal("Fingerprint Capture", CaptureChoosingSensor(session, out status));
        }
    }

    [Fact]
    public unsafe void OpenRefusesAnyFactorButEight()
    {
        using (SessionImpl session = new SessionImpl())
        {
            // A refused factor comes back as this fixed negative code rather than 0.
            Assert.Equal(-2146861055, session.Open(7, 0, 0, null, 0, null));
        }
    }

    [Fact]
    public void GetFingerTypeNamesCodesOneToTen()
    {
        Assert.Equal("right hand thumb", SessionImpl.GetFingerType(1));
        Assert.Equal("left hand index", SessionImpl.GetFingerType(7));
        Assert.Equal("left hand little finger", SessionImpl.GetFingerType(10));
        // Codes outside 1 to 10, here 0 and 11, give "error finger".
        Assert.Equal("error finger", SessionImpl.GetFingerType(0));
        Assert.Equal("error finger", SessionImpl.GetFingerType(11));
    }
}
