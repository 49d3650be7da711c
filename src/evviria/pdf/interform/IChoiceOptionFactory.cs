/*
 * Declares the activation factory exclusive to ChoiceOption, backing its copy constructor and its
 * four-argument constructor.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(660172126, 28861, 21048, 0x67, 0x90, 0xef, 0x9d, 0x30, 0x5a, 0x4a, 0x03)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.ChoiceOption))]
    internal interface IChoiceOptionFactory
    {
        /// <summary>
        /// Both methods share the C# name CreateChoiceOption, so the Overload attributes give them
        /// the distinct Windows Runtime names CreateChoiceOption1 and CreateChoiceOption2 for
        /// languages that cannot overload.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CreateChoiceOption1")]
        evviria.pdf.interform.ChoiceOption CreateChoiceOption(evviria.pdf.interform.ChoiceOption option);
        [global::Windows.Foundation.Metadata.Overload("CreateChoiceOption2")]
        evviria.pdf.interform.ChoiceOption CreateChoiceOption(string option_value, string option_label, bool selected, bool default_selected);
    }
}
