/*
 * Checks that EmetEvent's static display methods raise their static events with values converted
 * for display: APDU bytes as uppercase hex strings on activ4, main info with its color on activ6
 * and plain text on activ. Handlers are removed in finally so later tests are not affected.
 */
using System.Drawing;
using EF.SDK.FormCALL.Passport;
using Xunit;

public class EmetEventTests
{
    [Fact]
    public unsafe void DisplayApduReachesActiv4InHex()
    {
        // Stays null if activ4 is not raised, so the asserts then throw.
        displayEventArgs got = null;
        EmetEvent.myEventHandler handler = (sender, e) => got = e;
        byte[] dataIn = { 0x01, 0xAB, 0x02, 0xFF };
        byte[] dataOut = { 0x10, 0x20, 0x30 };
        byte[] sw = { 0x90, 0x00 };
        EmetEvent.activ4 += handler;
        try
        {
            fixed (byte* pIn = dataIn, pOut = dataOut, pSw = sw)
            {
                // Lc 0x02 and Le 0x03 match the output: only the first two of the four input bytes
                // give 01AB, all three output bytes give 102030, and the status word gives 9000.
                EmetEvent.displayAPDU("select", 0x00, 0xA4, 0x04, 0x0C, 0x02, 0x03, pIn, pOut, pSw);
            }
        }
        finally
        {
            EmetEvent.activ4 -= handler;
        }
        Assert.Equal("select", got.apduInfo);
        Assert.Equal(new[] { "00", "A4", "04", "0C", "02", "03" }, new[] { got.Cla, got.Ins, got.P1, got.P2, got.Lc, got.Le });
        Assert.Equal("01AB", got.DataIn);
        Assert.Equal("102030", got.DataOut);
        Assert.Equal("9000", got.SW);
    }

    [Fact]
    public void MainInfoReachesActiv6AndTextReachesActiv()
    {
        displayEventArgs info = null;
        displayEventArgs text = null;
        EmetEvent.myEventHandler onInfo = (sender, e) => info = e;
        EmetEvent.myEventHandler onText = (sender, e) => text = e;
        EmetEvent.activ6 += onInfo;
        EmetEvent.activ += onText;
        try
        {
            EmetEvent.displayMainInfo("Card read", Color.Red);
            EmetEvent.displayText("Reading card");
        }
        finally
        {
            EmetEvent.activ6 -= onInfo;
            EmetEvent.activ -= onText;
        }
        Assert.Equal("Card read", info.mainInfo);
        Assert.Equal(Color.Red, info.txtColor);
        Assert.Equal("Reading card", text.texte);
    }
}
