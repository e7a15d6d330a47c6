/*
 * Writes a stream to one file whose length is capped, rotating the full file into numbered
 * backups. Write is the only path for data: it compares each write with the room left in the
 * current file and calls RollOver once that file is full. RollOver closes the stream, drops the
 * highest backup, shifts the others up by one, moves the file to path.1 and reopens the main path.
 * Reading, seeking and setting the length throw; Length and Position describe only the current
 * file, so they start again after each rollover.
 */
using System;
using System.IO;

namespace BriroTra
{
    /// <summary>
    /// A file stream that rolls over to backups: when a write would take the file past
    /// maxFileLength, the file becomes "path.1", earlier backups move up one number, and at most
    /// maxFileCount backups are kept. With CanSplitData false a write is never split between two
    /// files; with it true the write fills the current file and the rest goes to the new one.
    /// </summary>
    public class FileStreamWithBackup : Stream
    {
        private readonly string m_strPath;
        private readonly long m_s64MaxFileLength;
        private readonly int m_s32MaxFileCount;
        private readonly FileMode m_eMode;
        /// <summary>
        /// RollOver replaces this stream, so it always refers to the current file only.
        /// </summary>
        private FileStream m_stream;

        public FileStreamWithBackup(string path, long maxFileLength, int maxFileCount, FileMode mode)
        {
            m_strPath = path;
            m_s64MaxFileLength = maxFileLength;
            m_s32MaxFileCount = maxFileCount;
            m_eMode = mode;
            // Splitting is on unless the caller turns it off after construction.
            CanSplitData = true;
            // FileShare.ReadWrite lets other readers open the file while it is being written.
            m_stream = new FileStream(path, mode, FileAccess.Write, FileShare.ReadWrite);
        }

        public bool CanSplitData { get; set; }

        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            get { return m_stream.Length; }
        }

        public override long Position
        {
            get { return m_stream.Position; }
            set { throw new NotSupportedException(); }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                // Example: with a maximum of 100, a length of 90 and a 25-byte write, room is 10.
                // Splitting writes 10 bytes, rolls over, and the next pass writes the remaining 15
                // bytes into the new file. Room can be zero or negative if the file was opened
                // already at or past the limit.
                long room = m_s64MaxFileLength - m_stream.Length;
                if (count <= room)
                {
                    m_stream.Write(buffer, offset, count);
                    return;
                }
                // Without splitting, or with no room left, nothing is written on this pass and the
                // whole remaining count goes to the next file.
                if (CanSplitData && room > 0)
                {
                    m_stream.Write(buffer, offset, (int)room);
                    offset += (int)room;
                    count -= (int)room;
                }
                else if (m_stream.Length == 0)
                {
                    // A single write longer than a whole file goes in whole.
                    m_stream.Write(buffer, offset, count);
                    return;
                }
                // The new file is empty, because the old file was moved away or Create truncated
                // it. So the next pass either fits the data, fills the file, or takes the
                // whole-write branch, which ends the loop.
                RollOver();
            }
        }

        private void RollOver()
        {
            // The stream must be closed before its file can be moved.
            m_stream.Close();
            string oldest = BackupName(m_s32MaxFileCount);
            if (File.Exists(oldest))
            {
                File.Delete(oldest);
            }
            // Moves run from the highest index down so each backup goes to a name that was just
            // vacated. Example with a count of 3: delete path.3, move path.2 to path.3, move
            // path.1 to path.2, then move path to path.1.
            for (int i = m_s32MaxFileCount - 1; i >= 1; --i)
            {
                if (File.Exists(BackupName(i)))
                {
                    File.Move(BackupName(i), BackupName(i + 1));
                }
            }
            // With a count of zero no backup is kept, and the file is reopened with Create, which
            // truncates it in place.
            if (m_s32MaxFileCount > 0)
            {
                File.Move(m_strPath, BackupName(1));
            }
            m_stream = new FileStream(m_strPath, m_s32MaxFileCount > 0 ? m_eMode : FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
        }

        private string BackupName(int index)
        {
            // A backup name is the full path followed by a dot and the index, for example
            // log.txt.2.
            return string.Format("{0}.{1}", m_strPath, index);
        }

        public override void Flush()
        {
            m_stream.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_stream.Dispose();
            }
            base.Dispose(disposing);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }
}
