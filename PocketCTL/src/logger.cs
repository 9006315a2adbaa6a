/*
 * Drives a data logger over a serial port with short text commands. Each read helper sends a
 * command through SendStr and then parses the reply lines that OnRxChar has pushed into the shared
 * cBuffer m_cb. Connect must run first: it opens the port, wakes the device, waits for a reply,
 * sets m_Connected and then reads every setting into the m_ fields, because SendStr sends nothing
 * while m_Connected is false. Most setters write a value, read it back and throw IOException on a
 * mismatch. An upload is startUpload followed by repeated uploadReadingComplete calls until it
 * returns true; getTimeOfReading and getDoubleReading then turn stored raw readings into times and
 * scaled values.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace PocketCTL
{
	public class logger
    {
        /// <summary>
        /// Bit flags in m_Status, as returned by the '4' command; several can be set at once, so
        /// the tests mask bits instead of comparing whole values.
        /// </summary>
        private static class STATES
        {
            public const int STOPPED = 0x0000;
            public const int CLEAR   = 0x0001;
            public const int PRIMED  = 0x0002;
            public const int LOGGING = 0x0004;
            public const int SLEEP   = 0x0008;
            public const int VCCLOST = 0x0010;
            public const int WARM    = 0x0020;
        }


        private string m_Version;
        private string m_ID;
        private int m_Status;
        private TimeSpan m_Batused;
        private DateTime m_TimeLogger;
        private int m_RamSize;
        private TimeSpan m_Batlife;
        private int m_Scale;
        private int m_Inputtype = 1;
        /// <summary>
        /// Full-scale divisors, one per input type, indexed by m_Inputtype - 1, so input types 1 to
        /// 5 use entries 0 to 4.
        /// </summary>
        private int[] m_FSD = new int[5];
        /// <summary>
        /// m_M (gradient) and m_C (intercept) scale raw readings as m_M * (raw / full scale) + m_C.
        /// </summary>
        private double m_M;
        private double m_C;
        private string m_Units;
        private string m_Mode;
        private string m_Levelref;
        private string m_Sensitivity;
        private string m_Func;
        private int m_Level;
        private int m_Fmt = 4;
        private int m_NoReadings;
        private DateTime m_TimeStart;
        private DateTime m_TimeUpload;
        private int m_NumPhases = 1;
        /// <summary>
        /// Holds 15 phases although readParams accepts at most 9 from the device; the unused
        /// entries get defaults that getTimeOfReading walks through.
        /// </summary>
        private int[] m_PhaseCount = new int[15];
        private TimeSpan[] m_PhaseInterval = new TimeSpan[15];
        private int m_NoReadingsUploaded;
        private int[] m_Readings = new int[20000];
        private System.IO.Ports.SerialPort m_port;
        public cBuffer m_cb;
        private DateTime m_TimeConnect;
        /// <summary>
        /// Logger clock minus PC clock at the moment of reading, so getLoggerTime can estimate the
        /// logger's time without asking the device.
        /// </summary>
        private TimeSpan m_TimeDelta;
        /// <summary>
        /// Counts writeNudge calls since the last real transmission; SendStr resets it.
        /// </summary>
        private int m_nudgeCount;
        private bool m_Connected;
        private bool m_UploadInProgress = false;

        public string Units 
        {
            get { return m_Units; }
            set 
            {
                // Units, Mode, ReferenceLevel, Sensitivity, InputType and ScaleFactor all follow
                // this pattern: send the command prefix plus the value, send the bare query again,
                // and compare the parsed reply with the requested value.
                SendStr("F2"+value + "\n"); readUnits();
                if (m_Units != value) 
                    throw new System.IO.IOException("error - Setting Units");
            }
        }

        public string Mode
        {
            get { return m_Mode;}
            set 
            {
                SendStr("F3"+value+"\n"); readMode();
                if (m_Mode != value) 
                    throw new System.IO.IOException("error - Setting Mode"); 
            }
        }

        public string ReferenceLevel
        {
            get { return m_Levelref;}
            set 
            { 
                SendStr("F4"+value+ "\n"); readReferenceLevel();
                if (m_Levelref != value) 
                    throw new System.IO.IOException("error - Setting RefLevel");
            }
        }

        public string Sensitivity
        {
            get { return m_Sensitivity;}
            set 
            {
                SendStr("F5"+value + "\n"); readSensitivity();
                if (m_Sensitivity != value) 
                    throw new System.IO.IOException("error - Setting Sensitivity"); 
            }                
        }

        public string Func
        {
            get { return m_Func;}
            set { m_Func = value; }
        }


        public int Level
        {
            get { return m_Level;}
            set { m_Level = value; }
        }

        public int NoReadings
        {
            get { return m_NoReadings;}
            set { m_NoReadings = value; }
        }

        public DateTime TimeStart
        {
            get { return m_TimeStart;}
            set 
            {
                // Rebuilding the value drops fractions of a second, because the read-back holds
                // whole seconds and would otherwise never compare equal.
                value = new DateTime(value.Year,value.Month,value.Day,value.Hour,value.Minute,value.Second,value.Kind);
                TimeSpan t = value - new DateTime(1970,1,1);
                // Sent as "6" followed by whole seconds since 1970; for example, one day after the
                // epoch goes out as "686400".
                SendStr("6" + ((int)t.TotalSeconds).ToString()+ "\n");
                System.Threading.Thread.Sleep(100);
                readTimeStart();

                if (m_TimeStart != value) 
                    throw new System.IO.IOException("error - Setting TimeStart"); 
            }
        }
        
        public int NumPhases
        {
            get { return m_NumPhases;}
            set { m_NumPhases = value; }
        }

        public int[] PhaseCount
        {
            get { return m_PhaseCount;}
            set { m_PhaseCount = value; }
        }

        public TimeSpan[] PhaseInterval
        {
            get { return m_PhaseInterval;}
            set { m_PhaseInterval = value; }
        }

        public DateTime TimeUpload
        {
            get { return m_TimeUpload;}
            set { m_TimeUpload = value; }
        }
        
        public int NoReadingsUploaded
        {
            get { return m_NoReadingsUploaded;}
            set { m_NoReadingsUploaded = value; }
        }

        public logger(ref SerialPort comport)
        {
            m_Status = STATES.SLEEP;
            m_port = comport;
			m_cb = new cBuffer();
			// FormPocketCTL.UseUTC decides throughout this class whether PC-side times are UTC or
			// local.
			if(FormPocketCTL.UseUTC)
				m_TimeStart = DateTime.UtcNow;
			else
				m_TimeStart = DateTime.Now;
        }

		public bool Stopped
		{
			// Stopped means neither PRIMED nor LOGGING is set; for example, status 0x0009 (CLEAR
			// plus SLEEP) counts as stopped.
			get{ return (m_Status & (STATES.PRIMED | STATES.LOGGING)) == 0; }
			set{ if(value) writeStop();}
        }

		public bool Clear
		{
			get{ return (m_Status & STATES.CLEAR) > 0; }
			set{ if(value) writeClear();}
		}
		
		public bool Primed
		{
			get{ return (m_Status & STATES.PRIMED) > 0; }
			set{ }
		}

        public string ID 
        { 
            get{ return m_ID; }
            set{ if(value != m_ID) 
                {  
                    SendStr("C" + value + "\n");
                    // The reply to the bare "C" query becomes m_ID; unlike the other setters, no
                    // mismatch check follows.
                    SendStr("C\n");//to verify it was actually set
                    m_cb.gets(ref m_ID);
                }
            } 
        }
        
        public string RamSize { get { return m_RamSize.ToString(); } }
        
        public string InputType 
        { 
            get{ return m_Inputtype.ToString(); }
            set 
            { 
                SendStr("D" + value + "\n"); readInputtype();
                if (m_Inputtype.ToString() != value) 
                    throw new System.IO.IOException("error - Setting Inputtype"); 
            }

        }

        public int FSD 
        { 
            // Valid only while m_Inputtype is between 1 and 5.
            get{ return m_FSD[m_Inputtype - 1]; }
            set { }
        }

		public void Connect()
		{
			if(m_port.IsOpen)
				m_port.Close();
			try
			{
				m_port.Handshake = Handshake.XOnXOff;
				m_port.ReceivedBytesThreshold = 1;//DataReceived on each char
				m_port.ReadBufferSize = 10000;
				m_port.WriteTimeout = 100;//.1 seconds timout on write
				m_port.Open();
			}
			catch
			{
				throw;
			}
			//wait for port change
			m_port.DiscardInBuffer();
			m_port.DiscardOutBuffer();
			m_port.BaseStream.Flush();
    	    System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);

			//clear anything already on port
			m_port.Write("\f");//send CtlL
			System.Threading.Thread.Sleep(100);
			//wake up from sleep
			m_port.Write("\u001B");//send 0x1B
			System.Threading.Thread.Sleep(200);
			//request device name repeatedly for up to 750msecs
			for(int i = 0; i < 75; i++)
			{
				System.Threading.Thread.Sleep(10);
				m_port.Write("\u0011");//send CtlQ
				System.Windows.Forms.Application.DoEvents();
				if(m_cb.Count>2)break;
			}
			// m_cb fills only through OnRxChar, so more than two buffered bytes is how the loop
			// above detects that the device answered with its version and ID lines.
			if(m_cb.Count<=2)
				throw new System.IO.IOException("Logger Not Connected");

			m_cb.gets(ref m_Version);
			m_cb.gets(ref m_ID);
			// This must be set before the reads below, since SendStr sends nothing until it is
			// true.
			m_Connected = true;
			System.Threading.Thread.Sleep(100);
			// Each read sends one command and consumes its reply before the next is sent, which
			// keeps replies aligned with their requests in the shared buffer.
			readRamSize();
			readStatus();
			readBatUsed();
			readLoggerTime();
			readBatLife();
			readInputtype();
			readScaleFactor();
			for(int i = 0; i < 5; i++)
				readFSD(i);
			readGradient();
			readIntercept();
			readUnits();
			readMode();
			readReferenceLevel();
			readSensitivity();
			readTimeStart();
			readParams();
			readNumReadings();
		}

        public void Disconnect()
        {
            if (m_port.IsOpen)
            {
				//Clear any output in progress ie. get to prompt before you close connection
				//otherwise coms module stays active consuming power
				System.Threading.Thread.Sleep(100);
				m_port.Write("\f");//send CtlL
				System.Threading.Thread.Sleep(100);
				m_port.Write("\u001B");//send 0x1B
				System.Threading.Thread.Sleep(100);
				m_port.Write("\f");//send CtlL
				System.Threading.Thread.Sleep(100);
				m_port.Write("\u001B");//send 0x1B
				m_Connected = false;
                // Unread reply bytes are discarded so that a later Connect starts with an empty
                // buffer.
                m_cb.flush();
                m_port.Close();
            }
        }

        private void SendChar(char c)
        {
            SendStr(c.ToString());
        }

		private void SendStr(string s)
		{
			// When disconnected the command is silently dropped, and a read helper that follows
			// finds no reply, waits out the 10-second timeout in gets and throws IOException.
			if(m_Connected)
			{
 				m_port.Write(s);
				m_nudgeCount = 0;
			}
		}

        /// <summary>
        /// writeByte throws IOException once all 200000 bytes of m_cb hold unread data.
        /// </summary>
        public void OnRxChar (byte c)
        {
            m_cb.writeByte(c);
        }

        private void readRamSize()
        {
            SendChar('0'); 
            m_RamSize = m_cb.getInt32();
        }

        private void readStatus()
        {
            SendChar('4');
            m_Status = m_cb.getInt32();
        }

        public double readLevel()
        {
            if(m_Connected)
            {
                SendChar('2');
                m_Level = m_cb.getInt32();
                 // For example, m_M 10, raw 2048, full scale 4096 and m_C 1 give 10 * 0.5 + 1 = 6.
                 return m_M * (Convert.ToDouble(m_Level) / Convert.ToDouble(m_FSD[m_Inputtype-1])) + m_C;
            }
            return 0;
        }
        private int readLevelInt()
        {
            if(m_Connected)
            {
                SendChar('2');
                m_Level = m_cb.getInt32();
                 return m_Level;
            }
            return 0;
        }

        private void readBatUsed()
        {
            SendStr("5\n");
            m_Batused = m_cb.getTimeSpan();
        }

        private void readBatLife()
        {
            SendStr("H\n");
            m_Batlife = m_cb.getTimeSpan();
        }

        private void readInputtype()
        {
            SendStr("D\n");
            m_Inputtype = m_cb.getInt32();
        }

        private void readScaleFactor()
        {
            SendStr("E\n");
            m_Scale = m_cb.getInt32();
        }

        private void readFSD(int i)
        {
           SendStr("I"+i+"\n");
           m_FSD[i] = m_cb.getInt32();
        }
        
        private void readGradient()
        {
            SendStr("F0\n");
            m_M = m_cb.getDouble();
        }

        private void readIntercept()
        {
            SendStr("F1\n");
            m_C = m_cb.getDouble();
        }

        private void readUnits()
        {
            SendStr("F2\n");
            m_cb.gets(ref m_Units);
        }

        private void readMode()
        {
            SendStr("F3\n");
            m_cb.gets(ref m_Mode);
        }

        private void readReferenceLevel()
        {
            SendStr("F4\n");
            m_cb.gets(ref m_Levelref);
        }

        private void readSensitivity()
        {
            SendStr("F5\n");
            m_cb.gets(ref m_Sensitivity);
        }

        private void readTimeStart()
        {
            SendStr("6\n");
            m_TimeStart = m_cb.getDateTime();
        }

        private void readParams()
        {
            SendStr("7\n");
            // The cap comes before the loop, so a larger reported count still reads only nine
            // count and interval pairs.
            m_NumPhases = Math.Min(m_cb.getInt32(),9);//large no. crashes some firmware
            for(int i = 0; i < m_NumPhases; i++)
            {
                m_PhaseCount[i] = m_cb.getInt32();
                m_PhaseInterval[i] = m_cb.getTimeSpan();
            }
            //Dont allow zero readings
            if(m_NumPhases == 1)
            {
                // With a single phase, a count below 1 becomes 100 and an interval under 5 seconds
                // becomes 10 seconds.
                if(m_PhaseCount[0] <1 )m_PhaseCount[0] = 100;
                if(m_PhaseInterval[0] < new TimeSpan(0,0,5))
                    m_PhaseInterval[0] = new TimeSpan(0,0,10);
            }
            //Set defaults for al other phases
            for(int i = m_NumPhases; i < 15; i++)
            {
                // Entries past the device's phases get 100 readings at 10 seconds each, and
                // getTimeOfReading uses them for readings beyond the last real phase.
                m_PhaseCount[i] = 100;
                m_PhaseInterval[i] = new TimeSpan(0,0,10);
            }
        }

        public void readNumReadings()
        {
            // Unlike most commands, this one is sent without a trailing newline.
            SendStr("3");
            m_NoReadings = m_cb.getInt32();
        }

        private void readLoggerTime()
        {
			if(FormPocketCTL.UseUTC)
				m_TimeConnect = DateTime.UtcNow;
			else
				m_TimeConnect = DateTime.Now;
			SendStr("1\n");
            m_TimeLogger = m_cb.getDateTime();
            // A positive delta means the logger clock is ahead of the PC clock.
            m_TimeDelta = m_TimeLogger.Subtract(m_TimeConnect);
        }

        private int readRefLevel()
        {
            int reading;
            int levelAV = 0;
            for (reading = 0; reading < 10; reading++)
            {
                levelAV += readLevelInt();
            }
            // Integer average of ten raw readings with the remainder dropped; for example, a total
            // of 25 gives 2.
            return levelAV/10;
        }
		
		public string getStrStatus()
		{
			if(m_Connected)
				readStatus();
			// The checks run in this order, so a status with both PRIMED and LOGGING set reports
			// "PRIMED".
			if ((m_Status & (STATES.PRIMED)) > 0) return "PRIMED";
            if ((m_Status & (STATES.CLEAR)) > 0) return "CLEAR";
            if ((m_Status & (STATES.LOGGING)) > 0) return "LOGGING";
			return "STOPPED";
		}
		
		public System.DateTime getLoggerTime()
		{
			DateTime n;
			if(FormPocketCTL.UseUTC)
				n = DateTime.UtcNow;
			else
				n = DateTime.Now;
			return n.AddSeconds(m_TimeDelta.TotalSeconds); 
		}

        private TimeSpan getTimeConnected()
        {
			TimeSpan ts;
			if(FormPocketCTL.UseUTC)
				ts = DateTime.UtcNow - m_TimeConnect;
			else
				ts = DateTime.Now - m_TimeConnect;
			return ts;
        }

		public string getBatLife()
		{
			// Remaining percentage = 100 - (time connected + battery time used) * 100 / battery
			// life, all in seconds. For example, 0 connected, 3600 used and 36000 life gives
			// "90.0%". A zero battery life gives infinity or NaN, not an exception, because this
			// is double arithmetic.
			double r = 100.0 - ((getTimeConnected().TotalSeconds + m_Batused.TotalSeconds) * 100.0 / m_Batlife.TotalSeconds );
			return r.ToString("F1") + "%";

		}

        public void setBatUsed(int num)
        {
            SendStr("5" + num + "\n");
			readBatUsed();
        }

		public DateTime getTimeOfReading(int n)
		{
			// Walks the phases, adding elapsed seconds, until the phase holding reading n is
			// found. With phase 0 at 3 readings of 10 s and phase 1 at 2 readings of 60 s,
			// readings 0 to 3 fall 0, 10, 20 and 80 seconds after the start.
			int x = 0;
			Double TotalSecs = 0 ;
			for(int i = 0; i<15; i++)
			{
				if(n < (x + m_PhaseCount[i]))
				{
					TotalSecs += (n-x)*m_PhaseInterval[i].TotalSeconds;
					break;
				}
				else
				{
					if(i>0)
					{
						TotalSecs += m_PhaseInterval[i].TotalSeconds * m_PhaseCount[i];
						x += m_PhaseCount[i];
					}
					else
					{
						// Phase 0 adds only count - 1 gaps because its first reading sits at the
						// start time; each later phase's first reading comes one of its own
						// intervals after the previous phase's last.
						TotalSecs += m_PhaseInterval[i].TotalSeconds * (m_PhaseCount[i]-1);
						x += m_PhaseCount[i]-1;
					}
				}
			}
			// FormPocketCTL.UploadOffset is added in seconds on top of the logger's start time.
			return m_TimeStart.AddSeconds(FormPocketCTL.UploadOffset).AddSeconds(TotalSecs);
		}	

        public void setParams(string newNumPhases, int[] newPhaseCount, TimeSpan[] newPhaseInterval)
        {
            // The phase count is sent first, then each phase's count and interval in seconds on
            // separate lines. readParams then reads the result back and applies its cap and
            // defaults.
            SendStr("8" + newNumPhases + "\n");
			for(int i = 0; i<Convert.ToInt32(newNumPhases); i++)
			{
				SendStr(newPhaseCount[i].ToString() + "\n");
                System.Threading.Thread.Sleep(100);
				SendStr(newPhaseInterval[i].TotalSeconds.ToString() + "\n");
                System.Threading.Thread.Sleep(100);
			}
			readParams();
        }
         
        public double Gradient
        {
            get
            {
                return m_M;
            }
            set
            {
                // readGradient overwrites m_M with the device's reply, and that reply is what gets
                // compared to six decimal places.
                m_M = value;
                SendStr("F0" + value.ToString() + "\n"); readGradient();
                if (m_M.ToString("0.000000") != value.ToString("0.000000"))
                    throw new System.IO.IOException("error - setting gradient");
            }
        }

        public double Intercept
        {
            get
            {
                return m_C;
            }
            set
            {
                SendStr("F1" + value.ToString() + "\n"); readIntercept();
                if (m_C.ToString("0.000000") != value.ToString("0.000000"))
                    throw new System.IO.IOException("error - setting intercept");
            }
        }

		public void setMBGL(string newSensitivity, string newRefenceLevel)
		{
            Sensitivity = newSensitivity;
            ReferenceLevel = newRefenceLevel;
			// Gradient must be set before Intercept, because the intercept formula uses the new
			// m_M. For example, sensitivity 2 with scale 8 gives -101.97 / (2 * 0.5) = -101.97;
			// setMAD differs only in the sign.
			Gradient = -101.97 / (Convert.ToDouble(newSensitivity) * (4.0 / m_Scale)); //scale is 4 or 8
			// The intercept is chosen so that the current averaged raw reading maps exactly onto
			// the requested reference level.
			Intercept = Convert.ToDouble(newRefenceLevel) - m_M * (Convert.ToDouble(readRefLevel()) / Convert.ToDouble(m_FSD[m_Inputtype-1]));
						
		}

		public void setMAD(string newSensitivity, string newRefenceLevel)
		{
            Sensitivity = newSensitivity;
            ReferenceLevel = newRefenceLevel;
			Gradient = 101.97 / (Convert.ToDouble(newSensitivity) * (4.0 / m_Scale)); //scale is 4 or 8
			Intercept = Convert.ToDouble(newRefenceLevel) - m_M * (Convert.ToDouble(readRefLevel()) / Convert.ToDouble(m_FSD[m_Inputtype-1]));
		} 
       
        public string ScaleFactor 
        { 
            get{ return m_Scale.ToString(); }
            set{ SendStr("E" + value + "\n"); readScaleFactor();
				if (m_Scale.ToString() != value) 
					throw new System.IO.IOException("error - setting ScaleFactor");
            }
        }

		public void syncLoggerTime()
		{
			TimeSpan ts;
			if(FormPocketCTL.UseUTC)
				ts = DateTime.UtcNow - new DateTime(1970,1,1);
			else
				ts = DateTime.Now - new DateTime(1970,1,1);//don't use CustomTime
			// Whole seconds since 1970 are sent, then readLoggerTime refreshes m_TimeDelta from
			// the device's reply.
			SendStr("1" + (int)ts.TotalSeconds + "\n");
			readLoggerTime();
		}

        public void writeClear()
        {
            if(m_Connected)
            {
                // Clearing sends 'A' then 'B', while writeStop sends only 'A'; in both cases the
                // status is read again afterwards.
                SendChar('A');
                SendChar('B');
            }
            readStatus();
        }

        public void writeStop()
        {
          	if(m_Connected)
                SendChar('A');
            readStatus();
        }

        public void writeNudge()//prevent timeout when offline
        {
            // While connected, every tenth call sends a NUL, because that send resets the counter
            // through SendStr.
            if (++m_nudgeCount >= 10)
            {
                SendChar((char)0x00);
            }
        }

		//Export
		public double getDoubleReading(int n)
        {
             // Uses the same scaling as readLevel, applied to a stored raw reading.
             return m_M * (Convert.ToDouble(m_Readings[n]) / Convert.ToDouble(m_FSD[m_Inputtype-1])) + m_C;
        }

		public void startUpload()
		{
			m_UploadInProgress = true;
		    // EndofRec is cleared so that an end marker left over from an earlier read does not
		    // end this upload at once.
		    SendChar('9');
			m_cb.EndofRec = false;
			m_NoReadingsUploaded = 0;
		}

		public bool uploadReadingComplete()
		{
			// Each call consumes one reply line; the end-of-record line makes getInt32 return 0,
			// and that value is not stored.
			int n = m_cb.getInt32();
			if(!m_cb.EndofRec)m_Readings[m_NoReadingsUploaded++] = n;
			// The upload also ends once more than 20 readings beyond the expected m_NoReadings
			// have arrived.
			if(m_cb.EndofRec || m_NoReadingsUploaded > (m_NoReadings+20))
			{
				if(FormPocketCTL.UseUTC)
					m_TimeUpload = System.DateTime.UtcNow;
				else
					m_TimeUpload = System.DateTime.Now;
				m_cb.EndofRec = false;
				m_UploadInProgress = false;
				return true;
			} 
			return false;
		}

		public bool Connected
		{
			get { return m_Connected; }
			set { m_Connected = value; }
		}

		public int Format
		{
			get { return m_Fmt; }
			set { }
		}

		public bool WarmUp
		{
			get { return ((m_Status & STATES.WARM) > 0); }
			set { }
		}
		public bool LostPower
		{
			// Negative battery times count as lost power, alongside the VCCLOST flag.
			get	{ return m_Batused.TotalSeconds < 0 || m_Batlife.TotalSeconds < 0 || ((m_Status & STATES.VCCLOST) > 0); }
			set { }
		}
		public bool UploadInProgress
		{
			get { return m_UploadInProgress; }
			set { }
		}	
	}
}
