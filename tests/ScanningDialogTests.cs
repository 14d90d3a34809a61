/*
 * Checks ScanningDialog's labels: with the third argument true the prompt names the given finger,
 * with false it asks for any enrolled finger, and the scanner label gets a trailing period.
 */
using System.Windows.Forms;
using BioVerificationLib;
using Xunit;

public class ScanningDialogTests
{
    [Fact]
    public void PromptNamesTheFingerOnlyInOneToOneModeAndShowsTheScanner()
    {
        using (ScanningDialog oneToOne = new ScanningDialog("left hand index", "Sensor A", true))
        using (ScanningDialog oneToN = new ScanningDialog("left hand index", "Sensor A", false))
        {
            Assert.Equal("Place left hand index on scanner ", oneToOne.Controls["fingertoscantext"].Text);
            Assert.Equal("Place an enrolled finger on scanner ", oneToN.Controls["fingertoscantext"].Text);
            Assert.Equal("Sensor A.", oneToOne.Controls["scannernametext"].Text);
        }
    }
}
