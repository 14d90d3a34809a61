/*
 * Exercises CaptureDialog as a shown form: each test builds it with handle and context 0 and the
 * sensor names, then pumps messages so its controls are live before the finger buttons are read.
 * The tests check which of the ten finger buttons are visible and checked for a given enrolled
 * list and default.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using BioVerificationLib;
using Xunit;

public class CaptureDialogTests
{
    private static CaptureDialog ShowDialog(byte[] enrolled, byte defaultFingerprint)
    {
        CaptureDialog dialog = new CaptureDialog(0, 0, enrolled, defaultFingerprint);
        dialog.cbScanners.Items.AddRange(FingerprintSensors.Names);
        dialog.Show();
        Application.DoEvents();
        return dialog;
    }

    private static RadioButton Finger(CaptureDialog dialog, int index)
    {
        return (RadioButton)dialog.Controls["rbFinger" + index];
    }

    [Fact]
    public void PickingAFingerAndASensorCapturesAndClosesTheDialog()
    {
        CaptureState.status = 1;
        CaptureDialog dialog = ShowDialog(new byte[] { 0x02, 0x07 }, 0x07);

        // Default 0x07 is enrolled, so button 4 (11 - 4 = 7) starts checked.
        Assert.True(Finger(dialog, 4).Checked);
        Assert.Equal(0x07, dialog.SelectedEnrollment());

        dialog.SetPromptText("Place your", "r1", "r2", "r3", "r4", "r5", "l1", "l2", "l3", "l4", "l5");
        Finger(dialog, 7).Checked = true;
        Assert.Equal(0x02, dialog.SelectedEnrollment());
        // lbSensorText is named lbCaptureText too, so the field is read instead of the name.
        Label captureText = (Label)typeof(CaptureDialog).GetField("lbCaptureText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        // Button 7 is code 2 (7 - 5), and code 2 takes the second right-hand name, r2, after the
        // prefix and a space.
        Assert.Equal("Place your r2", captureText.Text);

        // Choosing a sensor starts the capture; the loop pumps messages for up to 5 seconds until
        // the dialog disposes itself.
        dialog.cbScanners.SelectedIndex = 1;
        Stopwatch watch = Stopwatch.StartNew();
        while (!dialog.IsDisposed && watch.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
        }
        Assert.True(dialog.IsDisposed);
        Assert.Equal(0u, dialog.GetCaptureStatus());
    }

    /// <summary>
    /// Default 1 is not enrolled in any of these cases, so the expected pick is whichever of 7 or 2
    /// is listed first, else the first entry (5); an empty list checks nothing and gives 0.
    /// </summary>
    [Theory]
    [InlineData(new byte[] { 0x05, 0x07, 0x03, 0x02 }, 0x01, 0x07)]
    [InlineData(new byte[] { 0x05, 0x02, 0x03, 0x07 }, 0x01, 0x02)]
    [InlineData(new byte[] { 0x05, 0x03 }, 0x01, 0x05)]
    [InlineData(new byte[0], 0x01, 0x00)]
    public void OneToOneViewShowsOnlyEnrolledFingersAndChecksOne(byte[] enrolled, byte defaultFingerprint, byte expected)
    {
        CaptureDialog dialog = ShowDialog(enrolled, defaultFingerprint);
        try
        {
            // Switching to the 1:N view and back gives the same 1:1 view, with no finger enrolled too.
            dialog.Show1toNMatchingView();
            dialog.Show1to1MatchingView();
            for (int index = 1; index <= 10; index++)
            {
                byte subType = (byte)(index <= 5 ? 11 - index : index - 5);
                Assert.Equal(Array.IndexOf(enrolled, subType) >= 0, Finger(dialog, index).Visible);
                Assert.Equal(subType == expected, Finger(dialog, index).Checked);
            }
            Assert.Equal(expected, dialog.SelectedEnrollment());
        }
        finally
        {
            dialog.Close();
        }
    }
}
