/*
 * Keeps a fixed 32768-byte window of bytes, with the unread data lying between a read position and
 * a fill size, and hands it out as raw reads, single-byte lookups and newline-terminated lines.
 * Append adds bytes at the fill end after first sliding the unread bytes to the front. Read,
 * ReadLine and Delete advance the read position, and every index argument counts from that
 * position. openFile fills the window with at most one 4096-byte block from a file.
 */
using System;


using System.IO;

namespace Norrarix.Common
{
    public class CBufferData
    {
        private byte[] m_pBase = new byte[32768];
        FileStream mpFileStream;
        int m_nSize;
        int m_nPosition;

        /// <summary>
        /// Returns 0 for any index outside the unread bytes, so a real zero byte and an
        /// out-of-range index give the same result.
        /// </summary>
        public Byte GetAt(int index)
        {
            if (index >= 0 && index < this.GetBufferLen())
            {
                return m_pBase[m_nPosition + index];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Copies at most the unread length and then advances past what it copied; pByte must hold
        /// at least nSize bytes.
        /// </summary>
        public int Read(byte[] pByte, int nSize)
        {
            if (nSize >= this.GetBufferLen())
            {
                nSize = GetBufferLen();
            }
            System.Array.Copy(m_pBase, m_nPosition, pByte, 0, nSize);
            m_nPosition += nSize;
            return nSize;
        }

        public int ReadLine(Byte[] pByte)
        {
            if (this.GetBufferLen() <= 0)
            {
                return -1;
            }
            int nPosition = -1;

            // Takes the first LF as the line end, or the first CR when there is no LF.
            nPosition = Find((byte)0x0a);

            if (nPosition == -1)
            {
                nPosition = Find((byte)0x0d);
            }

            // A line end at offset 2000 or beyond is treated like no line end at all: the buffer
            // is left untouched and -1 is returned.
            if (nPosition != -1 && nPosition < 2000)
            {
                Read(pByte, nPosition + 1);

                // For "ab\r\n" the LF is at 3, four bytes are read, the CR at 2 and the LF at 3
                // are both zeroed, and 2 is returned as the text length; for "ab\n" the result is
                // also 2.
                if (nPosition > 0 && pByte[nPosition - 1] == 0x0d)
                {
                    pByte[nPosition--] = 0;
                }
                pByte[nPosition] = 0;

                return nPosition;
            }
            else
            {
                return -1;
            }
        }
        // find with the buffer 
        public int Find(byte temByte)
        {
            return Find(temByte, 0);
        }
        public int Find(byte temByte, int nStart)
        {
            int nPosition = -1;
            for (int i = nStart; i < GetBufferLen(); i++)
            {
                if (m_pBase[m_nPosition + i] == temByte)
                {
                    nPosition = i;
                    break;
                }
            }

            return nPosition;
        }
        public int Delete(int nSize)
        {
            // Asking to skip more than is unread empties the whole buffer and reports 0 rather
            // than the number of bytes dropped.
            if (nSize > this.GetBufferLen())
            {
                m_nSize = m_nPosition = 0;
                return 0;
            }
            m_nPosition += nSize;
            return nSize;
        }
        public bool Append(byte[] pByte, int nSize)
        {
            // Compacting first frees the consumed bytes, so capacity depends on unread bytes only:
            // at position 1000 and size 32000, 31000 bytes remain and a 2000-byte append is
            // refused.
            ReAllocateBuffer();
            if (m_nSize + nSize > 32768 || nSize <= 0)
            {
                return false;
            }
            System.Array.Copy(pByte, 0, m_pBase, m_nSize, nSize);
             m_nSize += nSize;
            return true;
        }
        public int GetBufferLen()
        {
            return m_nSize - m_nPosition;
        }

        public void ClearBuffer()
        {
            m_nPosition = 0;
            m_nSize = 0;
        }

        // 重新分配内存空间
        private int ReAllocateBuffer()
        {
            
            // When reading hasn't advanced there is nothing to move.
            if (m_nPosition == 0 || m_pBase == null)
            {
                return 0;
            }

            int nLen = m_nSize - m_nPosition;

            System.Array.Copy(m_pBase, m_nPosition, m_pBase, 0, nLen);

            m_nPosition = 0;
            m_nSize = nLen;
            return m_nSize;
             
        }
        public bool openFile(String strFileName)
        {
            closeFile();
            mpFileStream = new FileStream(strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            if (mpFileStream == null)
            {
                return false;
            }
            if (GetBufferLen() < 4096)
            {
                byte[] notEnoughBuffer = new byte[0x1000];
                int nRsize = mpFileStream.Read(notEnoughBuffer, 0, 0x1000);
                this.Append(notEnoughBuffer, nRsize);
                // A short read means the file ended inside the first block, so the stream is
                // closed; for a longer file mpFileStream stays open after this block.
                if (nRsize < 0x1000)
                {
                    closeFile();
                }
            }
            return true;
        }
        bool closeFile()
        {
            if ( mpFileStream != null)
	        {
                mpFileStream.Close();
                mpFileStream = null;
	        }
	        return true;
        }
    }
}
