/*
 * Defines form field flag bits as a public int enum.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    public enum Flags
    : int
    {
        e_FlagReadOnly = 1,
        e_FlagRequired = 2,
        e_FlagNoExport = 4,
        /// <summary>
        /// Values repeat across field kinds: 256 names four flags and 512 names two, so ToString on
        /// such a value may give any of the matching names.
        /// </summary>
        e_FlagButtonNoToggleToOff = 256,
        e_FlagButtonRadiosInUnison = 512,
        e_FlagTextMultiline = 256,
        e_FlagTextPassword = 512,
        e_FlagTextDoNotScroll = 1024,
        e_FlagTextComb = 2048,
        e_FlagComboEdit = 256,
        e_FlagChoiseMultiSelect = 256,
    }
}
