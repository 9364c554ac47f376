using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Several names share a value (3, 5). Converting such a value to a string returns only one of
    /// its names.
    /// </summary>
    [Guid("6AAD5CE5-270B-4F6D-BCF0-C51C5439D711")]
    public enum EShowHelpCommands
    {
        HELP_COMMAND = 258,
        HELP_CONTENTS = 3,
        HELP_CONTEXT = 1,
        HELP_CONTEXTPOPUP = 8,
        HELP_FORCEFILE = 9,
        HELP_HELPONHELP = 4,
        /// <summary>
        /// Same value as HELP_CONTENTS.
        /// </summary>
        HELP_INDEX = 3,
        HELP_KEY = 257,
        HELP_MULTIKEY = 513,
        HELP_PARTIALKEY = 261,
        HELP_QUIT = 2,
        HELP_SETCONTENTS = 5,
        /// <summary>
        /// Same value as HELP_SETCONTENTS.
        /// </summary>
        HELP_SETINDEX = 5,
        HELP_SETWINPOS = 515,
        HELP_FINDER = 11,
    }
}
