/*
 * Ties the library capture dialog to a session, so cancelling the capture or closing the window
 * cancels that session.
 */
using System;
using System.Windows.Forms;

class SessionCaptureDialog : BioVerificationLib.CaptureDialog
{
    private SessionImpl _pSess;
    public SessionCaptureDialog(
        SessionImpl pSess, uint scHandle,uint scContext, byte[] enrolledFingerprints, byte defaultFingerprint) : 
        base(scHandle, scContext, enrolledFingerprints, defaultFingerprint )
    {
		_pSess=pSess;
    }
	protected override void onCancelCapture()
	{
		_pSess.Cancel();
	}
	protected override void OnClosed(EventArgs e)
	{
		// The session is cancelled before the base close handling runs.
		_pSess.Cancel();
		base.OnClosed(e);
	}

}
