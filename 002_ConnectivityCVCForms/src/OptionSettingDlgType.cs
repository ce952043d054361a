/*
 * Numbers the check-in, check-out and undo check-out dialogs, including the on-close and on-open
 * variants.
 */
using Connectivity.Common;
using Connectivity.CVC.Forms;

namespace Connectivity.CVC.Forms
{
    public enum OptionSettingDlgType
    {
        CheckInDlg = 0,
        CheckInDlgOnFileClose = 1,
        CheckOutDlg = 2,
        CheckOutDlgOnFileOpen = 3,
        UndoCheckOutDlg = 4,
    }
}
