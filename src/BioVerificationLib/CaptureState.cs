namespace BioVerificationLib
{
	/// <summary>
	/// Shared capture state.
	/// </summary>
	public static class CaptureState
	{
		/// <summary>
		/// The status of the last capture, written by CaptureDialog.CaptureThread.
		/// </summary>
		public static uint status;
	}
}
