// Stand-in for the Evviria SDK's native engine: evviria::common::DateTime, the date every
// date-bearing call of the SDK takes or returns (annotation /M and /CreationDate, the
// document information dates, a signature's /M, a file specification's /Params dates).
// In a PDF a date is a string "D:YYYYMMDDHHmmSSOHH'mm'" (PDF 32000-1, 7.9.4): pdf_date and
// parse_pdf_date convert, so that each area stores and reads the string its key holds.

#include "engine.h"

#include <cstdio>
#include <cstdlib>
#include <ctime>

namespace ev {

namespace {

int days_in_month(int year, int month)
{
    static const int days[] = {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
    bool leap = (year % 4 == 0 && year % 100 != 0) || year % 400 == 0;
    return month == 2 && leap ? 29 : days[month - 1];
}


void set(DateTimeHandle& d, uint16_t year, uint16_t month, uint16_t day, uint16_t hour, uint16_t minute,
         uint16_t second, uint16_t milliseconds, int16_t utc_hour_offset, uint16_t utc_minute_offset)
{
    d.year = year, d.month = month, d.day = day, d.hour = hour, d.minute = minute, d.second = second;
    d.milliseconds = milliseconds, d.utc_hour_offset = utc_hour_offset, d.utc_minute_offset = utc_minute_offset;
}

// The clock now, as local time with its offset (local) or as UTC.
void* now(bool local)
{
    timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    tm t;
    if (local) localtime_r(&ts.tv_sec, &t);
    else gmtime_r(&ts.tv_sec, &t);
    long offset = local ? t.tm_gmtoff : 0;
    auto d = new DateTimeHandle;
    set(*d, uint16_t(t.tm_year + 1900), uint16_t(t.tm_mon + 1), uint16_t(t.tm_mday), uint16_t(t.tm_hour),
        uint16_t(t.tm_min), uint16_t(t.tm_sec), uint16_t(ts.tv_nsec / 1000000), int16_t(offset / 3600),
        uint16_t(std::labs(offset) % 3600 / 60));
    return out(d);
}

}  // namespace

bool valid(const DateTimeHandle& d)
{
    return d.year >= 1 && d.year <= 9999 && d.month >= 1 && d.month <= 12 && d.day >= 1 &&
           d.day <= days_in_month(d.year, d.month) && d.hour < 24 && d.minute < 60 && d.second < 60 &&
           d.milliseconds < 1000 && d.utc_hour_offset >= -12 && d.utc_hour_offset <= 14 && d.utc_minute_offset < 60;
}

std::string pdf_date(const DateTimeHandle& d)
{
    char buf[64];
    bool minus = d.utc_hour_offset < 0;
    std::snprintf(buf, sizeof buf, "D:%04u%02u%02u%02u%02u%02u%c%02d'%02u'", d.year, d.month, d.day, d.hour, d.minute,
                  d.second, minus ? '-' : '+', minus ? -d.utc_hour_offset : d.utc_hour_offset, d.utc_minute_offset);
    return buf;
}

bool parse_pdf_date(const std::string& s, DateTimeHandle& d)
{
    size_t i = s.compare(0, 2, "D:") == 0 ? 2 : 0;
    // n digits at i, else -1
    auto digits = [&](int n) {
        int v = 0;
        for (int k = 0; k < n; ++k, ++i) {
            if (i >= s.size() || s[i] < '0' || s[i] > '9') return -1;
            v = v * 10 + (s[i] - '0');
        }
        return v;
    };
    int year = digits(4);
    if (year < 0) return false;
    int f[5] = {1, 1, 0, 0, 0};  // month, day, hour, minute, second: each optional in turn
    for (int k = 0; k < 5; ++k) {
        size_t at = i;
        int v = digits(2);
        if (v < 0) {
            i = at;
            break;
        }
        f[k] = v;
    }
    int hours = 0, minutes = 0;
    if (i < s.size() && (s[i] == '+' || s[i] == '-')) {
        int sign = s[i++] == '-' ? -1 : 1;
        hours = digits(2);
        if (hours < 0) return false;
        if (i < s.size() && s[i] == '\'') ++i;
        size_t at = i;
        minutes = digits(2);
        if (minutes < 0) minutes = 0, i = at;
        hours *= sign;
    }
    set(d, uint16_t(year), uint16_t(f[0]), uint16_t(f[1]), uint16_t(f[2]), uint16_t(f[3]), uint16_t(f[4]), 0,
        int16_t(hours), uint16_t(minutes));
    return true;
}

void* new_date(const std::string& pdf_date_string)
{
    auto d = new DateTimeHandle;
    if (!parse_pdf_date(pdf_date_string, *d)) *d = DateTimeHandle();
    return out(d);
}

}  // namespace ev

using namespace ev;

EV_API void* new_DateTime__SWIG_0()
{
    return guard<void*>(M_Common, nullptr, [] { return out(new DateTimeHandle); });
}

EV_API void* new_DateTime__SWIG_1(void* dt)
{
    return guard<void*>(M_Common, nullptr, [&] { return out(new DateTimeHandle(*as<DateTimeHandle>(dt, "dt"))); });
}

EV_API void* new_DateTime__SWIG_2(uint16_t year, uint16_t month, uint16_t day, uint16_t hour, uint16_t minute,
                                  uint16_t second, uint16_t milliseconds, int16_t utc_hour_offset,
                                  uint16_t utc_minute_offset)
{
    return guard<void*>(M_Common, nullptr, [&] {
        auto d = new DateTimeHandle;
        set(*d, year, month, day, hour, minute, second, milliseconds, utc_hour_offset, utc_minute_offset);
        return out(d);
    });
}

EV_API int32_t DateTime_IsValid(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return valid(*as<DateTimeHandle>(self)) ? 1 : 0; });
}

EV_API void DateTime_Set(void* self, uint16_t year, uint16_t month, uint16_t day, uint16_t hour, uint16_t minute,
                         uint16_t second, uint16_t milliseconds, int16_t utc_hour_offset, uint16_t utc_minute_offset)
{
    guard_void(M_Common, [&] {
        set(*as<DateTimeHandle>(self), year, month, day, hour, minute, second, milliseconds, utc_hour_offset,
            utc_minute_offset);
    });
}

EV_API void* DateTime_GetLocalTime()
{
    return guard<void*>(M_Common, nullptr, [] { return now(true); });
}

EV_API void* DateTime_GetUTCTime()
{
    return guard<void*>(M_Common, nullptr, [] { return now(false); });
}

EV_API char16_t* DateTime_ToString(void* self)
{
    return guard<char16_t*>(M_Common, nullptr, [&] { return dup_utf16(pdf_date(*as<DateTimeHandle>(self))); });
}

EV_API void delete_DateTime(void* p) { destroy(p); }
