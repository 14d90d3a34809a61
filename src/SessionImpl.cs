/*
 * SessionImpl holds the state of one capture session. Open accepts only factor 8 and resets the
 * selected device. SetEnrollments copies the allowed finger sub-types and the default. Capture
 * then shows a modal dialog built from the static sensor list and the static string table that
 * DefineString fills, and stores the chosen finger and matching choice, which SelectedEnrollment
 * and GetMatchingMode report afterwards. SetEnrollments should run before Capture, or the dialog
 * receives a null enrollment array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

class SessionImpl : IDisposable
{
    public SessionImpl()
    {
        _validEnrollments = null;
    }

    public unsafe int Open(uint Factor, uint PoolType, uint Flags, uint* UnitArray, uint UnitCount, Guid* DatabaseId)
    {

        int ret;
        // Any other factor returns the fixed error code and leaves the session state unchanged.
        if (Factor != 8)
        {

           ret = -2146861055;

        }
        else
        {
            _selectedDevice = 0;
            ret = 0;
        }
        return ret;
    }

    public int Cancel()
    {
        int ret = 0;
        return ret;
    }

    public uint SensorSubtype()
    {

        uint ret = 2;
        return ret;

    }

    public unsafe int SetEnrollments(byte* SubFactorArray, uint SubFactorCount, byte SubFactorDefault)
    {
        // Replaces any earlier list. The caller's pointer must cover SubFactorCount bytes, and a
        // count of 0 gives an empty array.
        _validEnrollments = new byte[SubFactorCount];
        for (uint i = 0; i < SubFactorCount; i++)
        {
            _validEnrollments[i] = SubFactorArray[i];
        }
        _defaultEnrollment = SubFactorDefault;

        int ret = 0;
        return ret;

    }
    /// <summary>
    /// Writes the finger Capture stored, which is 0 before any Capture.
    /// </summary>
    public unsafe int SelectedEnrollment(byte* bioSubType)
    {

        *bioSubType = _selectedEnrollment;
        int ret = 0;
        return ret;
    }

    /// <summary>
    /// Text is kept in a static table shared by every session. DefineString(12, "Scan") makes
    /// GetString(12) return "Scan", and DefineString(12, null) removes the entry again.
    /// </summary>
    public static unsafe void DefineString(int StringID, sbyte* szText)
    {

        if (szText != null)
        {

            _strings[StringID] = new string(szText);
        }
        else
        {

            if (_strings.ContainsKey(StringID))
            {
                _strings.Remove(StringID);
            }
        }
    }

    /// <summary>
    /// Codes 1 to 5 name right-hand fingers from thumb to little finger, and codes 6 to 10 name
    /// left-hand fingers. Any other code, including 0, gives "error finger", so the result is never
    /// null.
    /// </summary>
    public static string GetFingerType(byte subtype)
    {

        string fingerType = null;
        switch (subtype)
        {
            case 1:
                fingerType = "right hand thumb";
                break;
            case 2:
                fingerType = "right hand index finger";
                break;
            case 3:
                fingerType = "right hand middle finger";
                break;
            case 4:
                fingerType = "right hand ring finger";
                break;
            case 5:
                fingerType = "right hand little finger";
                break;
            case 6:
                fingerType = "left hand thumb";
                break;
            case 7:
                fingerType = "left hand index";
                break;
            case 8:
                fingerType = "left hand middle";
                break;
            case 9:
                fingerType = "left hand ring finger";
                break;
            case 10:
                fingerType = "left hand little finger";
                break;
            default:
                fingerType = "error finger";
                break;

        }

        return fingerType;
    }

    /// <summary>
    /// Shows the capture dialog modally: the person picks an enrolled finger and a sensor. The
    /// dialog takes its title from string 12, its prompt from string 11 and each finger's name
    /// from the string whose ID is that finger's sub-type code. Returns the capture's status.
    /// </summary>
    public int Capture(uint scHandle, uint scContext)
    {
        int ret;
        // The list is static, so it is filled on the first Capture only and reused by later
        // captures and sessions.
        if (_deviceList.Count == 0)
        {
            _deviceList.AddRange(FingerprintSensors.Names);
        }
        using (SessionCaptureDialog dialog = new SessionCaptureDialog(this, scHandle, scContext, _validEnrollments, _defaultEnrollment))
        {
            dialog.cbScanners.Items.AddRange(_deviceList.ToArray());
            dialog.SetCaptureDialogTitle(GetString(12));
            dialog.SetPromptText(GetString(11), GetString(1), GetString(2), GetString(3), GetString(4), GetString(5),
                                 GetString(6), GetString(7), GetString(8), GetString(9), GetString(10));
            dialog.ShowDialog();
            // These are read after ShowDialog returns, so they hold the person's choices.
            _selectedEnrollment = dialog.SelectedEnrollment();
            _isPerform1to1Matching = dialog.Perform1to1Matching();
            ret = (int)dialog.GetCaptureStatus();
        }
        return ret;
    }

    public unsafe void GetMatchingMode(ushort* mode)
    {
        // The flag is static, so this reports the last Capture of any session. It reports 1 before
        // any Capture.
        if(_isPerform1to1Matching == true)
            *mode = 0;
        else
            *mode = 1;
    }

    private static string GetString(int stringId)
    {
        // A missing ID yields an empty string, so an undefined label shows blank instead of
        // throwing.
        return _strings.ContainsKey(stringId) ? _strings[stringId] : "";

    }

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    private void ReleaseResources()
    {
    }

    #region Fields
    private int _selectedDevice;
    private byte _selectedEnrollment;
    private static readonly List<string> _deviceList = new List<string>();
    private static readonly Dictionary<int, string> _strings = new Dictionary<int, string>();
    private byte[] _validEnrollments;
    private byte _defaultEnrollment;
    /// <summary>
    /// This is static, unlike the other session fields.
    /// </summary>
    private static bool _isPerform1to1Matching;

    #endregion
}
