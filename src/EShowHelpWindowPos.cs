using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// SW_MAXIMIZE and SW_SHOWMAXIMIZED are both 3, so they cannot be told apart.
    /// </summary>
    [Guid("C4A35AD6-A88C-4612-9E9A-999E5EEE29BC")]
    public enum EShowHelpWindowPos
    {
        SW_HIDE = 0,
        SW_MAXIMIZE = 3,
        SW_MINIMIZE = 6,
        SW_SHOW = 5,
        SW_SHOWMAXIMIZED = 3,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOWNORMAL = 1,
    }
}
