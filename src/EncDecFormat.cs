using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Values 0 to 5 select the encoding format.
    /// </summary>
    [Guid("907DDBED-E3D8-4EF3-A051-7187F36F3758")]
    public enum EncDecFormat
    {
        edfBase64 = 0,
        edfHex = 1,
        edfHexAscii = 2,
        edfHexAddr = 3,
        edfHexAsciiAddr = 4,
        edfHexRaw = 5,
    }
}
