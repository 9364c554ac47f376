using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Values 0 to 2 select the line folding.
    /// </summary>
    [Guid("45D11A0B-8A23-48C9-A91C-E71CAA892987")]
    public enum EncodeFolding
    {
        efCrLf = 0,
        efLf = 1,
        efNoFolding = 2,
    }
}
