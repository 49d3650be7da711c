// Stand-in for the Evviria SDK's native engine: the host I/O directors of
// evviria::common::fxcrt (PauseCallback, FileReaderCallback, FileWriterCallback,
// FileStreamCallback) and AsyncReaderCallback. The C# director objects hand their delegates
// to <X>Callback_director_connect; the engine calls them where the SDK would: the
// reader's GetSize/ReadBlock while a document loads (an async reader's IsDataAvail and
// AddDownloadHint before each block), the writer's WriteBlock/Flush while a document is
// saved, a stream's GetSize/ReadBlock or WriteBlock/Flush where a file is embedded from it
// or exported to it, the pause's NeedToPauseNow between progressive steps.

#include "engine.h"
#include "security.h"

#include <qpdf/InputSource.hh>

#include <algorithm>
#include <cstdio>
#include <cstring>

namespace ev {

bool ask_pause(const std::shared_ptr<PauseFns>& pause)
{
    return pause && pause->need_to_pause_now && pause->need_to_pause_now() != 0;
}

void ReaderFns::release_once()
{
    if (released) return;
    released = true;
    if (release) release();
}

void WriterFns::release_once()
{
    if (released) return;
    released = true;
    if (release) release();
}

namespace {

// qpdf input over the host reader: GetSize once per reader, then ReadBlock per 64 KiB block.
class ReaderInput : public InputSource {
  public:
    explicit ReaderInput(std::shared_ptr<ReaderFns> r) : reader_(std::move(r))
    {
        if (!reader_->get_size || !reader_->read_block) fail(e_ErrHandle, "file reader callback is not connected");
        if (reader_->size < 0) reader_->size = reader_->get_size();
        size_ = reader_->size > 0 ? reader_->size : 0;
    }

    qpdf_offset_t findAndSkipNextEOL() override
    {
        char c;
        // find the next end of line
        for (;;) {
            if (!getc(c)) return pos_;
            if (c == '\r' || c == '\n') break;
        }
        qpdf_offset_t eol = pos_ - 1;
        // skip all end-of-line characters
        for (;;) {
            if (!getc(c)) break;
            if (c != '\r' && c != '\n') {
                --pos_;
                break;
            }
        }
        return eol;
    }

    std::string const& getName() const override { return name_; }
    qpdf_offset_t tell() override { return pos_; }

    void seek(qpdf_offset_t offset, int whence) override
    {
        qpdf_offset_t p = offset;
        if (whence == SEEK_CUR) p += pos_;
        else if (whence == SEEK_END) p += size_;
        if (p < 0) throw std::runtime_error("host reader: seek before the start of the file");
        pos_ = p;
    }

    void rewind() override { pos_ = 0; }

    size_t read(char* buffer, size_t length) override
    {
        last_offset = pos_;
        size_t done = 0;
        while (done < length && pos_ < size_) {
            load(pos_);
            size_t in_block = size_t(pos_ - block_start_);
            size_t n = std::min(length - done, block_.size() - in_block);
            std::memcpy(buffer + done, block_.data() + in_block, n);
            done += n;
            pos_ += qpdf_offset_t(n);
        }
        return done;
    }

    void unreadCh(char) override
    {
        if (pos_ > 0) --pos_;
    }

  private:
    static constexpr qpdf_offset_t k_block = 64 * 1024;

    bool getc(char& c)
    {
        if (pos_ >= size_) return false;
        load(pos_);
        c = block_[size_t(pos_ - block_start_)];
        ++pos_;
        return true;
    }

    void load(qpdf_offset_t at)
    {
        if (!block_.empty() && at >= block_start_ && at < block_start_ + qpdf_offset_t(block_.size())) return;
        qpdf_offset_t start = (at / k_block) * k_block;
        size_t n = size_t(std::min(k_block, size_ - start));
        if (reader_->is_data_avail && !reader_->is_data_avail(start, uint32_t(n))) {
            reader_->data_not_ready = true;
            if (reader_->add_download_hint) reader_->add_download_hint(start, uint32_t(n));
            throw DataNotReady{"the host has not yet downloaded " + std::to_string(n) + " bytes at offset " +
                               std::to_string(start)};
        }
        std::vector<char> data(n);
        if (!reader_->read_block(data.data(), int32_t(start), uint32_t(n)))
            fail(e_ErrFile, "the host reader could not read " + std::to_string(n) + " bytes at offset " +
                                std::to_string(start));
        block_.swap(data);
        block_start_ = start;
    }

    std::shared_ptr<ReaderFns> reader_;
    std::string name_ = "host file reader";
    qpdf_offset_t size_ = 0;
    qpdf_offset_t pos_ = 0;
    std::vector<char> block_;
    qpdf_offset_t block_start_ = 0;
};

}  // namespace

std::shared_ptr<InputSource> reader_input(std::shared_ptr<ReaderFns> reader)
{
    return std::make_shared<ReaderInput>(std::move(reader));
}

std::string read_stream(StreamFns& s)
{
    if (!s.get_size || !s.read_block_at) fail(e_ErrFile, "file stream callback is not connected");
    int32_t n = s.get_size();
    std::string data(size_t(n > 0 ? n : 0), '\0');
    if (!data.empty() && !s.read_block_at(&data[0], 0, uint32_t(data.size())))
        fail(e_ErrFile, "the host stream could not read " + std::to_string(data.size()) + " bytes");
    return data;
}

void write_stream(StreamFns& s, const std::string& data)
{
    if (!s.write_block || !s.flush) fail(e_ErrFile, "file stream callback is not connected");
    if (!data.empty() && !s.write_block(data.data(), 0, uint32_t(data.size())))
        fail(e_ErrFile, "the host stream could not write " + std::to_string(data.size()) + " bytes");
    if (!s.flush()) fail(e_ErrFile, "the host stream could not flush");
}

int32_t with_stream(void* stream, const std::function<void(StreamFns&)>& use)
{
    std::shared_ptr<StreamFns> f = as<StreamHandle>(stream, "stream")->fns;
    int32_t done = 1;
    try {
        use(*f);
    } catch (const Error& e) {
        if (e.code != e_ErrFile) throw;
        done = 0;
    }
    if (f->release) f->release();
    return done;
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- PauseCallback

EV_API void* new_PauseCallback()
{
    return guard<void*>(M_FXCRT, nullptr, [] { return out(new PauseHandle); });
}

EV_API void PauseCallback_director_connect(void* self, int32_t (*need_to_pause_now)())
{
    guard_void(M_FXCRT, [&] { as<PauseHandle>(self)->fns->need_to_pause_now = need_to_pause_now; });
}

EV_API int32_t PauseCallback_NeedToPauseNow(void* self)
{
    return quiet<int32_t>(0, [&] { return int32_t(ask_pause(as<PauseHandle>(self)->fns)); });
}

EV_API void delete_PauseCallback(void* p) { destroy(p); }

// ---------------------------------------------------------------- FileReaderCallback

EV_API void* new_FileReaderCallback()
{
    return guard<void*>(M_FXCRT, nullptr, [] { return out(new ReaderHandle); });
}

EV_API void FileReaderCallback_director_connect(void* self, void (*release)(), int32_t (*get_size)(),
                                                int32_t (*read_block)(void*, int32_t, uint32_t))
{
    guard_void(M_FXCRT, [&] {
        ReaderFns& f = *as<ReaderHandle>(self)->fns;
        f.release = release;
        f.get_size = get_size;
        f.read_block = read_block;
    });
}

EV_API void delete_FileReaderCallback(void* p) { destroy(p); }

// ---------------------------------------------------------------- AsyncReaderCallback

EV_API void* new_AsyncReaderCallback()
{
    return guard<void*>(M_FXCRT, nullptr, [] { return out(new ReaderHandle); });
}

EV_API void AsyncReaderCallback_director_connect(void* self, void (*release)(), int32_t (*get_size)(),
                                                 int32_t (*read_block)(void*, int32_t, uint32_t),
                                                 int32_t (*is_data_avail)(int64_t, uint32_t),
                                                 int32_t (*add_download_hint)(int64_t, uint32_t))
{
    guard_void(M_FXCRT, [&] {
        ReaderFns& f = *as<ReaderHandle>(self)->fns;
        f.release = release;
        f.get_size = get_size;
        f.read_block = read_block;
        f.is_data_avail = is_data_avail;
        f.add_download_hint = add_download_hint;
    });
}

EV_API void delete_AsyncReaderCallback(void* p) { destroy(p); }

// Calls on a FileReaderCallback the engine handed out: its own bytes, or the host's reader.
EV_API int32_t FileReaderCallback_GetSize(void* self)
{
    return quiet<int32_t>(0, [&] {
        ReaderHandle* r = as<ReaderHandle>(self);
        if (auto* b = dynamic_cast<BytesReaderHandle*>(r)) return int32_t(b->bytes.size());
        return r->fns->get_size ? r->fns->get_size() : 0;
    });
}

EV_API int32_t FileReaderCallback_ReadBlock(void* self, void* buffer, int32_t offset, uint32_t size)
{
    return quiet<int32_t>(0, [&] {
        ReaderHandle* r = as<ReaderHandle>(self);
        auto* b = dynamic_cast<BytesReaderHandle*>(r);
        if (!b) return r->fns->read_block ? r->fns->read_block(buffer, offset, size) : 0;
        if (offset < 0 || size_t(offset) + size > b->bytes.size()) return 0;
        std::copy_n(b->bytes.data() + offset, size, static_cast<char*>(buffer));
        return 1;
    });
}

EV_API void FileReaderCallback_Release(void* self)
{
    quiet_void([&] { as<ReaderHandle>(self)->fns->release_once(); });
}

// ---------------------------------------------------------------- FileWriterCallback

EV_API void* new_FileWriterCallback()
{
    return guard<void*>(M_FXCRT, nullptr, [] { return out(new WriterHandle); });
}

EV_API void FileWriterCallback_director_connect(void* self, void (*release)(), int32_t (*get_size)(),
                                                int32_t (*flush)(),
                                                int32_t (*write_block)(const void*, int32_t, uint32_t))
{
    guard_void(M_FXCRT, [&] {
        WriterFns& f = *as<WriterHandle>(self)->fns;
        f.release = release;
        f.get_size = get_size;
        f.flush = flush;
        f.write_block = write_block;
    });
}

// The members called on a writer or stream director reach the host's object (the wrappers look for
// no pending exception: an unconnected member answers 0).
EV_API void FileWriterCallback_Release(void* self)
{
    quiet_void([&] { as<WriterHandle>(self)->fns->release_once(); });
}

#define EV_HOST_CALL(R, Entry, H, member, params, args)                                        \
    EV_API R Entry params                                                                     \
    {                                                                                         \
        return quiet<R>(0, [&] {                                                              \
            auto& f = *as<H>(self)->fns;                                                      \
            return f.member ? R(f.member args) : R(0);                                        \
        });                                                                                   \
    }
EV_HOST_CALL(int32_t, FileWriterCallback_GetSize, WriterHandle, get_size, (void* self), ())
EV_HOST_CALL(int32_t, FileWriterCallback_Flush, WriterHandle, flush, (void* self), ())
EV_HOST_CALL(int32_t, FileWriterCallback_WriteBlock, WriterHandle, write_block,
             (void* self, const void* buffer, int32_t offset, uint32_t size), (buffer, offset, size))

EV_API void delete_FileWriterCallback(void* p) { destroy(p); }

// ---------------------------------------------------------------- FileStreamCallback

EV_API void* new_FileStreamCallback()
{
    return guard<void*>(M_FXCRT, nullptr, [] { return out(new StreamHandle); });
}

EV_API void FileStreamCallback_director_connect(void* self, void* (*retain)(), void (*release)(), int32_t (*get_size)(),
                                                int32_t (*is_eof)(), int32_t (*get_position)(),
                                                int32_t (*read_block_at)(void*, int32_t, uint32_t),
                                                uint32_t (*read_block)(void*, uint32_t),
                                                int32_t (*write_block)(const void*, int32_t, uint32_t),
                                                int32_t (*flush)())
{
    guard_void(M_FXCRT, [&] {
        StreamFns& f = *as<StreamHandle>(self)->fns;
        f.retain = retain;
        f.release = release;
        f.get_size = get_size;
        f.is_eof = is_eof;
        f.get_position = get_position;
        f.read_block_at = read_block_at;
        f.read_block = read_block;
        f.write_block = write_block;
        f.flush = flush;
    });
}

// The engine keeps one reference per stream: Retain answers the same stream (the SDK allows it)
// without asking the host.
EV_API void* FileStreamCallback_Retain(void* self)
{
    return guard<void*>(M_FXCRT, nullptr, [&] { return out(as<StreamHandle>(self)); });
}

EV_HOST_CALL(int32_t, FileStreamCallback_GetSize, StreamHandle, get_size, (void* self), ())
EV_HOST_CALL(int32_t, FileStreamCallback_IsEOF, StreamHandle, is_eof, (void* self), ())
EV_HOST_CALL(int32_t, FileStreamCallback_GetPosition, StreamHandle, get_position, (void* self), ())
EV_HOST_CALL(int32_t, FileStreamCallback_ReadBlock__SWIG_0, StreamHandle, read_block_at,
             (void* self, void* buffer, int32_t offset, uint32_t size), (buffer, offset, size))
EV_HOST_CALL(uint32_t, FileStreamCallback_ReadBlock__SWIG_1, StreamHandle, read_block, (void* self, void* buffer, uint32_t size),
             (buffer, size))
EV_HOST_CALL(int32_t, FileStreamCallback_WriteBlock, StreamHandle, write_block,
             (void* self, const void* buffer, int32_t offset, uint32_t size), (buffer, offset, size))
EV_HOST_CALL(int32_t, FileStreamCallback_Flush, StreamHandle, flush, (void* self), ())

EV_API void FileStreamCallback_Release(void* self)
{
    quiet_void([&] {
        StreamFns& f = *as<StreamHandle>(self)->fns;
        if (f.release) f.release();
    });
}

#undef EV_HOST_CALL

EV_API void delete_FileStreamCallback(void* p) { destroy(p); }
