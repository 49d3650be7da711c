/*
 * Instance surface of Line2: caption toggling, leader line lengths and offset, measurement ratio,
 * units and conversion factors, and a style fill color. Apart from Dispose, each of these is
 * exposed as a getter and setter pair.
 */
using System;

namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(Line2))]
    [global::Windows.Foundation.Metadata.Version(16777216)]
    [global::Windows.Foundation.Metadata.Guid(503818089u, 63058, 22948, 67, 246, 211, 217, 131, 75, 96, 251)]
    internal interface ILineClass
    {
        void Dispose();
        /// <summary>
        /// EnableCaption sets the caption state that HasCaption reads back; unlike the other Get
        /// and Set pairs, this pair uses different verbs.
        /// </summary>
        void EnableCaption([global::System.Runtime.InteropServices.In] bool cap);
        float GetLeaderLineExtensionLength();
        float GetLeaderLineLength();
        float GetLeaderLineOffset();
        /// <summary>
        /// The measure unit and conversion factor are keyed by an int measure_type, so a getter
        /// must be called with the same key its setter used; the ratio is a single string with no
        /// key.
        /// </summary>
        float GetMeasureConversionFactor([global::System.Runtime.InteropServices.In] int measure_type);
        string GetMeasureRatio();
        string GetMeasureUnit([global::System.Runtime.InteropServices.In] int measure_type);
        int GetStyleFillColor();
        bool HasCaption();
        void SetLeaderLineExtensionLength([global::System.Runtime.InteropServices.In] float extension_length);
        void SetLeaderLineLength([global::System.Runtime.InteropServices.In] float length);
        void SetLeaderLineOffset([global::System.Runtime.InteropServices.In] float offset);
        void SetMeasureConversionFactor([global::System.Runtime.InteropServices.In] int measure_type, [global::System.Runtime.InteropServices.In] float factor);
        void SetMeasureRatio([global::System.Runtime.InteropServices.In] string ratio);
        void SetMeasureUnit([global::System.Runtime.InteropServices.In] int measure_type, [global::System.Runtime.InteropServices.In] string unit);
        void SetStyleFillColor([global::System.Runtime.InteropServices.In] int color);
    }
}
