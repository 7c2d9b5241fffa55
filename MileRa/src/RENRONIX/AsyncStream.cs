/*
 * Wraps a Stream with callback-based reads, line reads and writes built on BeginRead and
 * BeginWrite. Read and ReadLine share a 512-byte cache under m_readLock: ReadLine fills the cache
 * and scans it for a CR LF pair, and any bytes after the line stay cached for the next Read or
 * ReadLine. A second read of either kind throws while m_asyncRead records a pending inner read.
 * Writes are serialized under m_writeLock: a Write arriving while another is in flight is queued,
 * and OnWrite starts it after reporting the previous one. Callbacks run either on the completing
 * thread with the lock held or on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace RENRONIX
{

  public class AsyncStream
  {
    /// <summary>
    /// ReadLine always asks the inner stream for exactly this many bytes.
    /// </summary>
    private const int BufferSize = 512;

    /// <summary>
    /// Guards the cache and all read state; Monitor locks are reentrant, so OnRead and ReadComplete
    /// can relock it when BeginRead completes on the calling thread.
    /// </summary>
    private readonly Object m_readLock = new Object();
    private readonly Stream m_innerStream;

    /// <summary>
    /// Unread bytes are m_cache[m_cacheOffset..m_cacheLength); they come only from ReadLine
    /// refills.
    /// </summary>
    private readonly byte[] m_cache;
    private int m_cacheOffset;
    private int m_cacheLength;
    /// <summary>
    /// Set only while an inner read is pending that did not complete synchronously; cleared by
    /// ReadComplete and ReadLineComplete.
    /// </summary>
    private IAsyncResult m_asyncRead;

    private byte[] m_readBuffer;
    private int m_readBufferOffset;
    private int m_readBufferLength;
    /// <summary>
    /// Bytes already placed in m_readBuffer for the current Read, counting those taken from the
    /// cache.
    /// </summary>
    private int m_readBufferRead;
    private Action<int> m_readCallback;

    private StringBuilder m_readLineBuilder;
    /// <summary>
    /// True when the last byte scanned was CR and the next byte has not yet decided whether the
    /// line ends.
    /// </summary>
    private bool m_hadCarriageReturn;
    private Action<string> m_readLineCallback;

    private readonly Object m_writeLock = new Object();
    private Action<bool> m_writeCallback;
    private readonly Queue<PendingWrite> m_writeQueue;
    /// <summary>
    /// Stays true from the start of a write until OnWrite finds the queue empty.
    /// </summary>
    private bool m_isWriting;


    public AsyncStream(Stream innerStream)
    {
      if (innerStream == null)
      {
        throw new ArgumentNullException();
      }

      Logger.Trace("AsyncStream()");
      m_innerStream = innerStream;

      m_cache = new byte[BufferSize];
      m_cacheOffset = 0;
      m_cacheLength = 0;

      m_readBuffer = null;
      m_readBufferOffset = 0;
      m_readBufferLength = 0;
      m_readBufferRead = 0;
      m_readCallback = null;

      m_readLineBuilder = null;
      m_hadCarriageReturn = false;
      m_readLineCallback = null;

      m_writeCallback = null;
      m_writeQueue = new Queue<PendingWrite>();
      m_isWriting = false;
    }


    /// <summary>
    /// Closes the inner stream and logs any exception instead of throwing; read and write state is
    /// left as it is.
    /// </summary>
    public void Close()
    {
      Logger.Trace("AsyncStream.Close()");

      try
      {
        m_innerStream.Close();
      }
      catch (Exception)
      {
        Logger.Error("AsyncStream.Close failed");
      }
    }


    /// <summary>
    /// The callback gets the total bytes placed in buffer, which is less than length only at end of
    /// stream, or the complement of the bytes placed so far on failure, e.g. failing after 10 bytes
    /// gives ~10 = -11.
    /// </summary>
    public void Read(byte[] buffer, int offset, int length, Action<int> callback)
    {
      lock (m_readLock)
      {
        Logger.Trace("<== AsyncStream.Read({0},{1},{2},{3})", buffer, offset, length, callback);

        if (m_asyncRead != null)
        {
          throw new InvalidOperationException();
        }
        if (buffer == null || callback == null)
        {
          throw new ArgumentNullException();
        }
        if (offset < 0 || length <= 0 || offset + length > buffer.Length)
        {
          throw new ArgumentOutOfRangeException();
        }

        // Cached bytes go first: with 100 unread cached bytes and length 300, 100 are copied here
        // and BeginRead asks for the remaining 200 at offset + 100.
        int cacheBytes = Math.Min(length, m_cacheLength - m_cacheOffset);
        if (cacheBytes > 0)
        {
          Logger.Trace("Consuming {0} bytes from cache", cacheBytes);
          Array.Copy(m_cache, m_cacheOffset, buffer, offset, cacheBytes);
          m_cacheOffset += cacheBytes;
        }
        if (length > cacheBytes)
        {
          m_readBuffer = buffer;
          m_readBufferOffset = offset;
          m_readBufferLength = length;
          m_readBufferRead = cacheBytes;
          m_readCallback = callback;

          try
          {
            Logger.Trace("Starting read of {0} bytes to offset {1}", m_readBufferLength - m_readBufferRead, m_readBufferOffset + m_readBufferRead);
            IAsyncResult asyncRead = m_innerStream.BeginRead(m_readBuffer, m_readBufferOffset + m_readBufferRead, m_readBufferLength - m_readBufferRead, OnRead, this);
            // Because OnRead needs m_readLock, which this thread holds, an asynchronous completion
            // cannot clear m_asyncRead before it is set here; a synchronous completion is left
            // unrecorded so m_asyncRead does not stay set after the read has finished.
            if (!asyncRead.CompletedSynchronously) m_asyncRead = asyncRead;
          }
          catch (Exception e)
          {
            Logger.Error("Failed in BeginRead ({0})", e);
            // async is true so the caller's callback does not run inside its own Read call; with
            // 100 cached bytes the result is ~100 = -101.
            ReadComplete(~cacheBytes, true);
          }
        }
        else
        {
          try
          {
            Logger.Trace("==> Notifing {0} bytes read", cacheBytes);
            // The cache covered the whole request, so no inner read starts and the callback is
            // queued on the thread pool.
            System.Threading.ThreadPool.QueueUserWorkItem(state => callback(cacheBytes));
          }
          catch (Exception e)
          {
            Logger.Error("Failed in BeginInvoke", e);
          }
        }
      }
    }


    /// <summary>
    /// Completion handler for Read: adds each chunk to m_readBufferRead and keeps issuing BeginRead
    /// until the request is filled, the stream ends or an inner call throws.
    /// </summary>
    private void OnRead(IAsyncResult result)
    {
      lock (m_readLock)
      {
        int bytes;
        try
        {
          bytes = m_innerStream.EndRead(result);
          Logger.Trace("{0} bytes were read", bytes);
        }
        catch (Exception e)
        {
          Logger.Error("Failed in EndRead ({0})", e);
          ReadComplete(~m_readBufferRead);
          return;
        }

        // EOF?
        if (bytes == 0)
        {
          // End of stream reports only what was gathered, which is 0 if neither the cache nor the
          // stream supplied anything.
          ReadComplete(m_readBufferRead);
          return;
        }

        m_readBufferRead += bytes;
        if (m_readBufferRead < m_readBufferLength)
        {
          try
          {
            Logger.Trace("Resuming read of {0} bytes to offset {1} ({2} previous)", m_readBufferLength - m_readBufferRead, m_readBufferOffset + m_readBufferRead, m_readBufferRead);
            IAsyncResult asyncRead = m_innerStream.BeginRead(m_readBuffer, m_readBufferOffset + m_readBufferRead, m_readBufferLength - m_readBufferRead, OnRead, this);
            if (!asyncRead.CompletedSynchronously) m_asyncRead = asyncRead;
          }
          catch (Exception e)
          {
            Logger.Error("Failed in BeginRead ({0})", e);
            ReadComplete(~m_readBufferRead);
          }
        }
        else
        {
          ReadComplete(m_readBufferRead);
        }
      }
    }


    /// <summary>
    /// All read state is cleared before the callback runs, so the callback can start the next Read
    /// or ReadLine; with async false it runs here with m_readLock held, and its exceptions are
    /// logged.
    /// </summary>
    private void ReadComplete(int result, bool async = false)
    {
      lock (m_readLock)
      {
        Action<int> callback = m_readCallback;
        m_readBuffer = null;
        m_readBufferOffset = 0;
        m_readBufferLength = 0;
        m_readBufferRead = 0;
        m_readCallback = null;
        m_asyncRead = null;

        try
        {
          Logger.Trace("==> Notifing {0} bytes read", result);
          if (async)
          {
            System.Threading.ThreadPool.QueueUserWorkItem(state => callback(result));
          }
          else
          {
            callback(result);
          }
        }
        catch (Exception e)
        {
          Logger.Error("Failed in callback", e);
        }
      }
    }


    /// <summary>
    /// Returns true once a CR LF pair is found, leaving m_cacheOffset just past the LF, so for
    /// cached bytes "ab\r\ncd" the line is "ab" and "cd" stays cached. Each byte becomes one char
    /// by value, a lone LF is kept as text, and m_hadCarriageReturn lets a CR at the end of one
    /// chunk pair with an LF at the start of the next.
    /// </summary>
    private bool ConsumeBufferForLine()
    {
      lock (m_readLock)
      {
        while (m_cacheOffset < m_cacheLength)
        {
          byte c = m_cache[m_cacheOffset++];

          if (m_hadCarriageReturn)
          {
            if (c == (byte)'\n')
            {
              return true;
            }

            // The CR was not followed by LF, so it belongs to the line; c is then handled normally
            // and may itself be another CR.
            m_readLineBuilder.Append('\r');
            m_hadCarriageReturn = false;
          }

          if (c == (byte)'\r')
          {
            m_hadCarriageReturn = true;
          }
          else
          {
            m_readLineBuilder.Append((char)c);
          }
        }

        return false;
      }
    }


    /// <summary>
    /// The callback gets the line without its CR LF, or null when the stream ends or an inner call
    /// fails; text gathered before that point is not delivered.
    /// </summary>
    public void ReadLine(Action<string> callback)
    {
      lock (m_readLock)
      {
        Logger.Trace("<== AsyncStream.ReadLine({0})", callback);

        if (m_asyncRead != null)
        {
          throw new InvalidOperationException();
        }
        if (callback == null)
        {
          throw new ArgumentNullException();
        }

        m_readLineBuilder = new StringBuilder();
        m_hadCarriageReturn = false;
        m_readLineCallback = callback;

        if (m_cacheOffset < m_cacheLength)
        {
          if (ConsumeBufferForLine())
          {
            ReadLineComplete(m_readLineBuilder.ToString(), true);
            return;
          }

          // The cache held no terminator and is now fully scanned, so it is reset to be refilled
          // from index 0.
          m_cacheOffset = 0;
          m_cacheLength = 0;
        }

        try
        {
          Logger.Trace("Starting read of {0} bytes to cache", BufferSize, 0);
          IAsyncResult asyncRead = m_innerStream.BeginRead(m_cache, 0, BufferSize, OnReadLine, this);
          if (!asyncRead.CompletedSynchronously) m_asyncRead = asyncRead;
        }
        catch (Exception e)
        {
          Logger.Error("Failed in BeginRead ({0})", e);
          // Failures on the starting path use the thread pool, as Read does, so the callback does
          // not run inside the caller's ReadLine call.
          ReadLineComplete(null, true);
        }
      }
    }


    /// <summary>
    /// Each completed chunk replaces the cache contents and is scanned; reading repeats until a
    /// terminator appears, the stream ends or an inner call fails.
    /// </summary>
    private void OnReadLine(IAsyncResult result)
    {
      lock (m_readLock)
      {
        int bytes;
        try
        {
          bytes = m_innerStream.EndRead(result);
          Logger.Trace("{0} bytes were read", bytes);
        }
        catch (Exception e)
        {
          Logger.Error("Failed in EndRead ({0})", e);
          ReadLineComplete(null);
          return;
        }

        // EOF?
        if (bytes == 0)
        {
          ReadLineComplete(null);
          return;
        }

        m_cacheOffset = 0;
        m_cacheLength = bytes;
        if (ConsumeBufferForLine())
        {
          ReadLineComplete(m_readLineBuilder.ToString());
          return;
        }

        try
        {
          Logger.Trace("Starting read of {0} bytes to cache", BufferSize, 0);
          IAsyncResult asyncRead = m_innerStream.BeginRead(m_cache, 0, BufferSize, OnReadLine, this);
          if (!asyncRead.CompletedSynchronously) m_asyncRead = asyncRead;
        }
        catch (Exception e)
        {
          Logger.Error("Failed in BeginRead ({0})", e);
          ReadLineComplete(null);
          return;
        }
      }
    }


    /// <summary>
    /// Clears only the line state and m_asyncRead; bytes still in the cache after the terminator
    /// are kept for the next read.
    /// </summary>
    private void ReadLineComplete(string result, bool async = false)
    {
      lock (m_readLock)
      {
        Action<string> callback = m_readLineCallback;
        m_readLineBuilder = null;
        m_hadCarriageReturn = false;
        m_readLineCallback = null;
        m_asyncRead = null;

        try
        {
          Logger.Trace("==> Notifing line read ({0})", result);
          if (async)
          {
            System.Threading.ThreadPool.QueueUserWorkItem(state => callback(result));
          }
          else
          {
            callback.Invoke(result);
          }
        }
        catch (Exception e)
        {
          Logger.Error("Failed in BeginInvoke", e);
        }
      }
    }


    /// <summary>
    /// While a write is in flight the request is queued and this returns at once; its callback
    /// fires later from OnWrite. The queue keeps a reference to the caller's buffer, not a copy.
    /// </summary>
    public void Write(byte[] buffer, int offset, int length, Action<bool> callback)
    {
      lock (m_writeLock)
      {
        Logger.Trace("<== AsyncStream.Write({0},{1},{2},{3})", buffer, offset, length, callback);

        if (buffer == null || callback == null)
        {
          throw new ArgumentNullException();
        }
        if (offset < 0 || length <= 0 || offset + length > buffer.Length) {
          throw new ArgumentOutOfRangeException();
        }

        if (m_isWriting)
        {
          PendingWrite pendingWrite = new PendingWrite(buffer, offset, length, callback);
          m_writeQueue.Enqueue(pendingWrite);
          return;
        }

        m_isWriting = true;
        m_writeCallback = callback;

        try
        {
          Logger.Trace("Starting write of {0} bytes from offset {1}", length, offset);
          m_innerStream.BeginWrite(buffer, offset, length, OnWrite, this);
        }
        catch (Exception e)
        {
          Logger.Error("Failed in BeginWrite ({0})", e);
          Logger.Trace("==> Notifing write (success = false)");
          // The callback gets false on the thread pool rather than inside the caller's Write call.
          System.Threading.ThreadPool.QueueUserWorkItem(state => callback(false));
        }
      }
    }


    /// <summary>
    /// Reports the finished write, then starts the next queued one. After a failure, or if the next
    /// BeginWrite throws, each remaining queued write is failed in turn: with queue [A, B] and
    /// success false, A and B each get false and the loop then clears m_isWriting.
    /// </summary>
    private void OnWrite(IAsyncResult result)
    {
      lock (m_writeLock)
      {
        bool success;
        try
        {
          m_innerStream.EndWrite(result);
          success = true;
        }
        catch (Exception e)
        {
          Logger.Error("Failed in EndWrite ({0})", e);
          success = false;
        }

        try
        {
          Logger.Trace("==> Notifing write (success = {0})", success);
          // m_isWriting is still true here, so a Write made from inside this callback is queued
          // and started by the loop below.
          m_writeCallback(success);
        }
        catch (Exception e)
        {
          Logger.Error("Failed in callback", e);
        }

        while (true)
        {
          PendingWrite pendingWrite = null;

          if (m_writeQueue.Count > 0)
          {
            pendingWrite = m_writeQueue.Dequeue();
          }
          else
          {
            // Queue drained: the next Write starts directly instead of being queued.
            m_writeCallback = null;
            m_isWriting = false;
          }

          if (pendingWrite != null)
          {
            if (success)
            {
              m_writeCallback = pendingWrite.Callback;
              try
              {
                Logger.Trace("Starting write of {0} bytes from offset {1} from queue", pendingWrite.Length, pendingWrite.Offset);
                m_innerStream.BeginWrite(pendingWrite.Buffer, pendingWrite.Offset, pendingWrite.Length, OnWrite, this);
              }
              catch (Exception e)
              {
                Logger.Error("Failed in BeginWrite ({0})", e);
                success = false;
              }
            }

            if (!success)
            {
              try
              {
                Logger.Trace("==> Notifing write (success = false)", false);
                pendingWrite.Callback(false);
              }
              catch (Exception e)
              {
                Logger.Error("Failed in callback", e);
              }
              // Goes back to fail or start the next queued entry, so one failure empties the whole
              // queue.
              continue;
            }
          }

          break;
        }
      }
    }


    /// <summary>
    /// Holds the arguments of a queued Write until OnWrite starts it or fails it.
    /// </summary>
    private class PendingWrite
    {
      public readonly byte[] Buffer;
      public readonly int Offset;
      public readonly int Length;
      public readonly Action<bool> Callback;


      public PendingWrite(byte[] buffer, int offset, int length, Action<bool> callback)
      {
        Buffer = buffer;
        Offset = offset;
        Length = length;
        Callback = callback;
      }
    }
  }
}
