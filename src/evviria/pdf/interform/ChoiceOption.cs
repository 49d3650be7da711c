/*
 * Declares a sealed Windows Runtime class for one option of a choice field, pairing a value and a
 * label with selected and default-selected flags. All members are extern; the copy and
 * four-argument constructors are activated through IChoiceOptionFactory.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(IChoiceOptionFactory), 16777216u)]
    public sealed class ChoiceOption : global::Windows.Foundation.IClosable, IChoiceOptionClass, global::Windows.Foundation.IStringable
    {
        public extern ChoiceOption();
        public extern ChoiceOption(evviria.pdf.interform.ChoiceOption option);
        public extern ChoiceOption(string option_value, string option_label, bool selected, bool default_selected);
        public extern void Close();
        /// <summary>
        /// Set takes the same four values as the four-argument constructor, so an existing option
        /// can be refilled in place.
        /// </summary>
        public extern void Set(string option_value, string option_label, bool selected, bool default_selected);
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
