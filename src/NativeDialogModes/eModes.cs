using System.Security;
using UnityEngine;

namespace NativeDialogModes
{
    /* Mode is passed when opening dialogs 
     * it indicates which dialog to open incase multiple dialogs are there in the OS
     * Default is WEBVIEW_DIALOG_MODE.
     */ 
    public enum eModes
    {
        WEBVIEW_DIALOG_MODE,                /* WebView Dialog Flow */
        FAST_APP_SWITCH_SHARE_DIALOG,       /* Native Share Dialog */
    }
};
