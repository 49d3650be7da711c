/*
 * Wraps a native date-time value that can be built empty, copied, or filled from nine fields, and
 * Set reloads those same nine fields into an existing instance. Inside this namespace the bare
 * name DateTime resolves to this class rather than System.DateTime.
 */
using System;
using Windows.Foundation.Metadata;

namespace evviria.common
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216u)]
    [Activatable(16777216u)]
    [Activatable(typeof(IDateTimeFactory), 16777216u)]
    [Static(typeof(IDateTimeStatic), 16777216u)]
    public sealed class DateTime : Windows.Foundation.IClosable, IDateTimeClass, Windows.Foundation.IStringable
    {
        public static extern evviria.common.DateTime GetLocalTime();
        public static extern evviria.common.DateTime GetUTCTime();

        public extern DateTime();
        public extern DateTime(evviria.common.DateTime dt);
        /// <summary>
        /// The hour offset is a signed short but the minute offset is unsigned, so a zone such as
        /// UTC−03:30 goes in as utc_hour_offset -3 and utc_minute_offset 30.
        /// </summary>
        public extern DateTime(ushort year, ushort month, ushort day, ushort hour, ushort minute, ushort second, ushort milliseconds, short utc_hour_offset, ushort utc_minute_offset);
        public extern void Close();
        public extern bool IsValid();
        public extern void Set(ushort year, ushort month, ushort day, ushort hour, ushort minute, ushort second, ushort milliseconds, short utc_hour_offset, ushort utc_minute_offset);
        extern string Windows.Foundation.IStringable.ToString();
    }
}
