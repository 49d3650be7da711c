/*
 * Declares the Windows Runtime surface for a codec class, bitmap pixel formats, error codes and a
 * page filter. Every Codec member is extern, so each call is answered by the native component
 * behind the projection. The Static attribute routes the four codec methods through ICodecStatic,
 * whose signatures match them one for one. Each method takes its input as an IBuffer plus an
 * explicit UInt32 length and returns a string.
 */
using System;
using Windows.Foundation.Metadata;

namespace evviria.common
{
    /// <summary>
    /// With agile marshaling and ThreadingModel.Both, an instance may be called from any apartment;
    /// Activatable without a factory type gives only the parameterless constructor.
    /// </summary>
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216u)]
    [Activatable(16777216u)]
    [Static(typeof(ICodecStatic), 16777216u)]
    public sealed class Codec : Windows.Foundation.IClosable, Windows.Foundation.IStringable
    {
        public extern Codec();
        public static extern string Base64Decode(Windows.Storage.Streams.IBuffer encoded_data_buffer, UInt32 length);
        public static extern string Base64Encode(Windows.Storage.Streams.IBuffer data_buffer, UInt32 length);
        public static extern string FlateCompress(Windows.Storage.Streams.IBuffer data_buffer, UInt32 length);
        public static extern string FlateDecompress(Windows.Storage.Streams.IBuffer compressed_data_buffer, UInt32 length);
        /// <summary>
        /// Close comes from IClosable, which the .NET projection surfaces as IDisposable, so a
        /// using block on a Codec calls it.
        /// </summary>
        public extern void Close();
        extern string Windows.Foundation.IStringable.ToString();
    }
    /// <summary>
    /// The enum values cross the native boundary as fixed numbers, so members must not be
    /// renumbered; e_DIBInvalid at 0 is what a default-initialized DIBFormat holds.
    /// </summary>
    [Version(16777216u)]
    public enum DIBFormat
    {
        e_DIBInvalid = 0,
        e_DIBRgb = 24,
        e_DIBRgb32 = 32,
        e_DIBArgb = 544,
        e_DIB8bppMask = 264,
        e_DIB8bpp = 8,
        e_DIBRgb565 = 1381,
    }
    /// <summary>
    /// ILibraryStatic.Initialize and Reinitialize return these codes, and the document-opened and
    /// document-saved callbacks receive them; since success is 0, default(ErrorCode) reads as
    /// e_ErrSuccess.
    /// </summary>
    [Version(16777216u)]
    public enum ErrorCode
    {
        e_ErrSuccess = 0,
        e_ErrFile = 1,
        e_ErrFormat = 2,
        e_ErrPassword = 3,
        e_ErrHandle = 4,
        e_ErrCertificate = 5,
        e_ErrUnknown = 6,
        e_ErrInvalidLicense = 7,
        e_ErrParam = 8,
        e_ErrUnsupported = 9,
        e_ErrOutOfMemory = 10,
        e_ErrSecurityHandler = 11,
        e_ErrNotParsed = 12,
        e_ErrNotFound = 13,
        e_ErrInvalidType = 14,
        e_ErrConflict = 15,
        e_ErrUnknownState = 16,
        e_ErrDataNotReady = 17,
        e_ErrInvalidData = 18,
        e_ErrXFALoadError = 19,
        e_ErrNotLoaded = 20,
        e_ErrInvalidState = 21,
        e_ErrNotCDRM = 22,
        e_ErrCanNotConnectToServer = 23,
        e_ErrInvalidUserToken = 24,
        e_ErrNoRights = 25,
        e_ErrRightsExpired = 26,
        e_ErrDeviceLimitation = 27,
        e_ErrCanNotRemoveSecurityFromServer = 28,
        e_ErrCanNotGetACL = 29,
        e_ErrCanNotSetACL = 30,
        e_ErrIsAlreadyCPDF = 31,
        e_ErrIsAlreadyCDRM = 32,
        e_ErrCanNotUploadDocInfo = 33,
        e_ErrCanNotUploadCDRMInfo = 34,
        e_ErrInvalidWrapper = 35,
        e_ErrCanNotGetClientID = 36,
        e_ErrCanNotGetUserToken = 37,
        e_ErrInvalidACL = 38,
        e_ErrInvalidClientID = 39,
        e_ErrOCREngineNotInit = 40,
        e_ErrDiskFull = 41,
        e_ErrOCRTrialIsEnd = 42,
        e_ErrFilePathNotExist = 43,
        e_ErrComplianceEngineNotInit = 44,
        e_ErrComplianceEngineInvalidUnlockCode = 45,
        e_ErrComplianceEngineInitFailed = 46,
        e_ErrTimeStampServerMgrNotInit = 47,
        e_ErrLTVVerifyModeNotSet = 48,
        e_ErrLTVRevocationCallbackNotSet = 49,
        e_ErrLTVCannotSwitchVersion = 50,
        e_ErrLTVCannotCheckDTS = 51,
        e_ErrLTVCannotLoadDSS = 52,
        e_ErrLTVCannotLoadDTS = 53,
        e_ErrNeedSigned = 54,
    }
    [Version(16777216u)]
    public enum Filter
    {
        e_All = 0,
        e_Even = 1,
        e_Odd = 2,
    }
}
