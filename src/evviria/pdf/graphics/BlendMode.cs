/*
 * Declares four integer-backed enums for the graphics types: blend modes, color space kinds,
 * graphics object kinds and text rendering modes. Their values are set explicitly and have gaps,
 * so code must not treat them as dense ranges or index arrays with them.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum BlendMode
    {
        e_BlendNormal = 0,  
        e_BlendMultiply = 1,  
        e_BlendScreen = 2,  
        e_BlendOverlay = 3,  
        e_BlendDarken = 4,  
        e_BlendLighten = 5,  
        e_BlendColorDodge = 6,  
        e_BlendColorBurn = 7,  
        e_BlendHardlight = 8,  
        e_BlendSoftlight = 9,  
        e_BlendDifference = 10,  
        e_BlendExclusion = 11,  
        /// <summary>
        /// Values jump from 11 to 21, so the last four blend modes form a separate block, and a
        /// check such as value &lt;= 11 excludes them.
        /// </summary>
        e_BlendHue = 21,  
        e_BlendSaturation = 22,  
        e_BlendColor = 23,  
        e_BlendLuminosity = 24,  
    }

    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum ColorSpaceType
    {
        e_ColorSpaceInvalid = 0,
        e_ColorSpaceDeviceGray = 1,
        e_ColorSpaceDeviceRGB = 2,
        e_ColorSpaceDeviceCMYK = 3,
        e_ColorSpaceCalGray = 4,
        e_ColorSpaceCalRGB = 5,
        e_ColorSpaceLab = 6,
        /// <summary>
        /// The value 7 is skipped, and so is 10 after DeviceN, so a bounds check of 0 to 14 still
        /// lets through numbers that have no member.
        /// </summary>
        e_ColorSpaceSeparation = 8,
        e_ColorSpaceDeviceN = 9,
        e_ColorSpacePattern = 11,
        e_ColorSpaceICCBasedDeviceGray = 12,
        e_ColorSpaceICCBasedDeviceRGB = 13,
        e_ColorSpaceICCBasedDeviceCMYK = 14,
    }

    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum GraphicsObjectType
    {
        e_TypeAll = 0,  
        e_TypeText = 1,
        e_TypePath = 2,
        e_TypeImage = 3,
        e_TypeShading = 4,
        e_TypeFormXObject = 5,
    }

    /// <summary>
    /// The names and values match the public Mode enum member for member, so a cast between the two
    /// keeps each mode.
    /// </summary>
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum TextRenderingMode
    {
        e_ModeFill = 0,  
        e_ModeStroke = 1,  
        e_ModeFillStroke = 2,  
        e_ModeInvisible = 3,  
        e_ModeFillClip = 4,  
        e_ModeStrokeClip = 5,  
        e_ModeFillStrokeClip = 6,  
        e_ModeClip = 7,  
    }
}
