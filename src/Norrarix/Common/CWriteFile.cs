/*
 * Wraps one output file for text writing. open creates or empties the file behind an ASCII writer,
 * write passes strings through unchanged with no line ending added, and close releases both
 * streams. isOpen tests the stream field, which open sets only on success and close resets.
 */
using System;
using System.IO;
using System.Text;

namespace Norrarix.Common
{
    class CWriteFile
    {
        private FileStream mFileStream;
        private StreamWriter mStreamWriter;

        public bool open(string strFileName)
        {
            try
            {
                mFileStream = new FileStream(strFileName, FileMode.Create);
                // ASCII encoding writes any character above 127 as '?'.
                mStreamWriter = new StreamWriter(mFileStream, Encoding.ASCII);
            }
            catch (System.Exception e)
            {
                mFileStream = null;
                mStreamWriter = null;
                return false;
            }
            return true;
        }

        public bool isOpen()
        {
            return (mFileStream != null);
        }

        public bool write(string strLine)
        {
            if (!isOpen())
                return false;

            mStreamWriter.Write(strLine);

            return true;
        }

        public void close()
        {
            if (isOpen())
            {
                mStreamWriter.Close();
                mFileStream.Close();

                mStreamWriter = null;
                mFileStream = null;
            }
        }
    }
}
