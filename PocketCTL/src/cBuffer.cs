/*
 * A fixed 200000-byte circular queue that takes bytes one at a time through writeByte and returns
 * them in arrival order through readByte. pIn and pOut are the write and read cursors, and each
 * wraps to zero at the end of the array. count holds the number of unread bytes between them. The
 * get methods on top read newline-terminated text and convert it to strings, integers, doubles,
 * dates and time spans.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PocketCTL
{
	public class cBuffer
	{
		private byte[] buf = new byte[200000];
		private int pIn;
		private int pOut;
		private int count;
		private bool m_EndofRec;

		public bool EndofRec
		{
			get { return m_EndofRec; }
			set { m_EndofRec = value; }
		}

		public int Count
		{
			get{ return count; }
			set{ count = value; }
		}

		public virtual void flush()
		{
			pIn = pOut = 0;
			count = 0;
			m_EndofRec = false;
		}

		public virtual void read(byte[] buffer, int length)
		{
			for (int i = 0; i < length; i++)
				buffer[i] = readByte();
		}

		public virtual byte readByte()
		{
			if (count > 0)
			{
				count--;
				if (pOut >= buf.Length) pOut = 0;
				return buf[pOut++];
			}
			// An empty buffer yields 0 instead of waiting, and gets drops 0 bytes, so gets keeps
			// polling until more bytes are written or its timeout expires.
			return 0;
		}


		public virtual void write(byte[] buffer, int length)
		{
			for (int i = 0; i < length; i++)
				writeByte(buffer[i]);

		}

		public virtual void writeByte(byte val)
		{
			if (count < buf.Length)
			{
				if (pIn >= buf.Length) pIn = 0;
				buf[pIn++] = val;
				count++;
			}
			else
			{
				throw new IOException("Buffer Overrun");
			}

		}


		//get string
		public int gets(ref string s)
		{
			char c;
			int rx = 0;
			int delaycount = 0;

			DateTime start = DateTime.Now;
			s = "";
			while (((c = (char)readByte()) != '\n') && (c != 26)) 
			{
				//timeout if nothing useful arrives, so a stalled port does not hang the caller
				if(++delaycount>10000)
					if((DateTime.Now - start).TotalSeconds > 10)
            		    throw new IOException("gets Timeout");

				// CR and NUL are dropped, and only a kept character resets the idle counter and
				// the timeout clock.
				if (c != '\r' && c != '\x00')
				{
					s = s + c;
					delaycount = 0;
					start = DateTime.Now;
					rx++;
				}
			}
				
			// A byte of value 26 ends a record rather than a line; getInt32 checks EndofRec to
			// spot it.
			if(c == 26)m_EndofRec = true;

			return rx;

		}
		//get Int32
		public Int32 getInt32()
		{
			string s = "";
			if(gets(ref s) < 0 || m_EndofRec)
				return 0;
			return Convert.ToInt32(s);

		}
        //get Double
        public double getDouble()
        {
            string s = "";
			gets(ref s);
            return Convert.ToDouble(s);
        }
        
        //get DateTime
        public DateTime getDateTime()
        {
            string s = "";
            gets(ref s);
            // The line holds whole seconds counted from the 1970 epoch built here.
            return new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToInt32(s));
        }

        //get TimeSpan
        public TimeSpan getTimeSpan()
        {
            string s = "";
            gets(ref s);
            return new TimeSpan(0, 0, Convert.ToInt32(s));
        }

	}
}
