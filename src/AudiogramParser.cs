/*
 * Decodes a zlib-compressed binary audiometry session into nested value structs.
 * ParseAudiogramActionData100.ParseData inflates the bytes into memory and hands one BinaryReader
 * to the TAudioSession100 constructor. That constructor calls thirteen per-test constructors ten
 * times each, in a fixed order. Each of those reads a shared 16-byte measurement header and then a
 * curve of points. The reader reads no lengths or offsets between blocks, so every read must
 * consume exactly the bytes written, in the same sequence, or every later block is misaligned.
 * BinaryReader takes values as little-endian, and enum fields are cast without range checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;


using log4net;

namespace Privevex.Noah.Modules
{
    /// <summary>
    /// Stored as a 16-bit integer and cast directly, so the members carry the implicit values 0, 1
    /// and 2 in declaration order. Reordering or inserting members changes how existing data is
    /// read. Any other stored value survives as an unnamed enum value.
    /// </summary>
    enum TPointStatus
    {
        psCollected,
        psRejected,
        psHearingMissing
    }

    /// <summary>
    /// Decoded the same way as TPointStatus: the implicit values 0 to 2 map stored shorts, so
    /// member order is part of the format.
    /// </summary>
    enum TEarPhone
    {
        epds10,
        epds3,
        epNearField
    }

    /// <summary>
    /// Three shorts read in EarPhone, PresentationLevel, AulaGain order as the tail of every
    /// measurement header.
    /// </summary>
    struct TToneStatus
    {
        public TEarPhone EarPhone;
        public short PresentationLevel;
	    public short AulaGain;
    }

    /// <summary>
    /// Header shared by every audiogram: one Int32 and six Int16 values on the wire, 16 bytes in
    /// total. For every curve type except TABLBAudiogram, MaxPoints and not CurrentPointCount
    /// decides how many points follow.
    /// </summary>
    struct TMeasCond
    {
        public int TimeStamp;
        public short CurrentPointCount;
        public short MaxPoints;
        public short CurrentCurve;
        public TToneStatus ToneStatus;
    }
	
    /// <summary>
    /// Per-point header used only by TABLBAudiogram: a TMeasCond followed by an unsigned 32-bit
    /// MeasStatus, 20 bytes per entry.
    /// </summary>
    struct TToncurvMeasCond
    {
	    public TMeasCond MeasCond;
	    public uint MeasStatus;
    }

    /// <summary>
    /// One curve point, six bytes on the wire: frequency, intensity and status, each read as a
    /// short.
    /// </summary>
    struct TTonePoint
    {
        public short Freq1;
        public short Intensity1;
        public TPointStatus Status;
    }

    /// <summary>
    /// Threshold curve with the same layout as the MCL, UCL and Stenger curves: a header followed
    /// by MaxPoints tone points.
    /// </summary>
    struct TToneTHRAudiogram
    {
        public TMeasCond MeasCond;
        public TTonePoint[] Curve;
        /// <summary>
        /// Reads from the current reader position and leaves it just past the last point. For
        /// example, MaxPoints 5 consumes 16 + 5 × 6 = 46 bytes. A truncated stream ends the read
        /// with an EndOfStreamException.
        /// </summary>
        internal TToneTHRAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            // The array length comes straight from the stream. A value of 0 gives an empty curve
            // with no point bytes read, and a negative short makes the allocation throw an
            // OverflowException.
            Curve = new TTonePoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                // Field reads must stay in Freq1, Intensity1, Status order to match the stored
                // point.
                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Status = (TPointStatus)br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Same byte layout as TToneTHRAudiogram, held in its own TAudioSession100 array.
    /// </summary>
    struct TToneMCLAudiogram
    {
        public TMeasCond MeasCond;
        public TTonePoint[] Curve;
        internal TToneMCLAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TTonePoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Status = (TPointStatus)br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Identical layout to TToneTHRAudiogram; its reads form the third block group of a session.
    /// </summary>
    struct TToneUCLAudiogram
    {
        public TMeasCond MeasCond;
        public TTonePoint[] Curve;
        internal TToneUCLAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TTonePoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Status = (TPointStatus)br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Differs from the other tone curves: after the header it always reads exactly 30 entries,
    /// whatever MaxPoints says. Each entry is a 20-byte per-point header followed by a 6-byte
    /// point.
    /// </summary>
    struct TABLBAudiogram
    {
        public TMeasCond MeasCond;
        public TToncurvMeasCond[] CurveMeasCond;
        public TTonePoint[] Curve;
        /// <summary>
        /// Consumes a fixed 16 + 30 × 26 = 796 bytes per instance, so the ten instances take 7,960
        /// bytes of the session.
        /// </summary>
        internal TABLBAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TTonePoint[30];
            CurveMeasCond = new TToncurvMeasCond[30];
            // The per-point header and the point are interleaved on the wire, so both arrays must
            // be filled inside the same iteration.
            for (int i = 0; i < 30; i++)
            {
                CurveMeasCond[i].MeasCond.TimeStamp = br.ReadInt32();
                CurveMeasCond[i].MeasCond.CurrentPointCount = br.ReadInt16();
                CurveMeasCond[i].MeasCond.MaxPoints = br.ReadInt16();
                CurveMeasCond[i].MeasCond.CurrentCurve = br.ReadInt16();
                CurveMeasCond[i].MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
                CurveMeasCond[i].MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
                CurveMeasCond[i].MeasCond.ToneStatus.AulaGain = br.ReadInt16();
                // MeasStatus is the only unsigned read in the file and sits between the header
                // fields and the point fields.
                CurveMeasCond[i].MeasStatus = br.ReadUInt32();

                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Status = (TPointStatus)br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Stenger curve with the same layout as the threshold curve: a header plus MaxPoints tone
    /// points.
    /// </summary>
    struct TStengerAudiogram
    {
        public TMeasCond MeasCond;
        public TTonePoint[] Curve;
        internal TStengerAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TTonePoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Status = (TPointStatus)br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Six shorts, 12 bytes: two frequency/intensity pairs, a modulation size, and a status cast
    /// from the last short.
    /// </summary>
    struct TDLIPoint
    {
        public short Freq1;
        public short Intensity1;
        public short Freq2;
        public short Intensity2;
        public short ModSize;
        public TPointStatus Status;
        /// <summary>
        /// Reads the same six fields in the same order as the inline loop in TDLIAudiogram, so
        /// either path yields the same point.
        /// </summary>
        internal TDLIPoint(BinaryReader br)
        {
            Freq1 = br.ReadInt16();
            Intensity1 = br.ReadInt16();
            Freq2 = br.ReadInt16();
            Intensity2 = br.ReadInt16();
            ModSize = br.ReadInt16();
            Status = (TPointStatus)br.ReadInt16();
        }
    }

    /// <summary>
    /// Header followed by MaxPoints 12-byte points; for example, MaxPoints 4 consumes 16 + 4 × 12 =
    /// 64 bytes.
    /// </summary>
    struct TDLIAudiogram
    {
        public TMeasCond MeasCond;
        public TDLIPoint[] Curve;
        internal TDLIAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TDLIPoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                // Reads the point fields inline, in the same order as the TDLIPoint constructor.
                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Freq2 = br.ReadInt16();
                Curve[i].Intensity2 = br.ReadInt16();
                Curve[i].ModSize = br.ReadInt16();
                Curve[i].Status = (TPointStatus)br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Same 12-byte layout and field order as TDLIPoint.
    /// </summary>
    struct TDLFPoint
    {
        public short Freq1;
        public short Intensity1;
        public short Freq2;
        public short Intensity2;
        public short ModSize;
        public TPointStatus Status;
        internal TDLFPoint(BinaryReader br)
        {
            Freq1 = br.ReadInt16();
            Intensity1 = br.ReadInt16();
            Freq2 = br.ReadInt16();
            Intensity2 = br.ReadInt16();
            ModSize = br.ReadInt16();
            Status = (TPointStatus)br.ReadInt16();
        }
    }

    /// <summary>
    /// Same layout as TDLIAudiogram: a header, then MaxPoints 12-byte points.
    /// </summary>
    struct TDLFAudiogram
    {
        public TMeasCond MeasCond;
        public TDLFPoint[] Curve;
        internal TDLFAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TDLFPoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Freq2 = br.ReadInt16();
                Curve[i].Intensity2 = br.ReadInt16();
                Curve[i].ModSize = br.ReadInt16();
                Curve[i].Status = (TPointStatus)br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Seven shorts, 14 bytes, with no status field; it ends with NOFHits and NOFIncrements
    /// instead.
    /// </summary>
    struct TSiSiPoint
    {
        public short Freq1;
        public short Intensity1;
        public short Freq2;
        public short Intensity2;
        public short ModSize;
        public short NOFHits;
        public short NOFIncrements;
        internal TSiSiPoint(BinaryReader br)
        {
            Freq1 = br.ReadInt16();
            Intensity1 = br.ReadInt16();
            Freq2 = br.ReadInt16();
            Intensity2 = br.ReadInt16();
            ModSize = br.ReadInt16();
            NOFHits = br.ReadInt16();
            NOFIncrements = br.ReadInt16();
        }
    }

    /// <summary>
    /// Header, then MaxPoints 14-byte points; for example, MaxPoints 3 consumes 16 + 42 = 58 bytes.
    /// </summary>
    struct TSiSiAudiogram
    {
        public TMeasCond MeasCond;
        public TSiSiPoint[] Curve;
        internal TSiSiAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TSiSiPoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Freq2 = br.ReadInt16();
                Curve[i].Intensity2 = br.ReadInt16();
                Curve[i].ModSize = br.ReadInt16();
                Curve[i].NOFHits = br.ReadInt16();
                Curve[i].NOFIncrements = br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Six shorts, 12 bytes: two frequency/intensity pairs, then start and end times.
    /// </summary>
    struct TDecayPoint
    {
        public short Freq1;
        public short Intensity1;
        public short Freq2;
        public short Intensity2;
        public short StartTimeSec;
        public short EndTimeSec;
        internal TDecayPoint(BinaryReader br)
        {
            Freq1 = br.ReadInt16();
            Intensity1 = br.ReadInt16();
            Freq2 = br.ReadInt16();
            Intensity2 = br.ReadInt16();
            StartTimeSec = br.ReadInt16();
            EndTimeSec = br.ReadInt16();
        }
    }

    /// <summary>
    /// Header, then MaxPoints 12-byte decay points.
    /// </summary>
    struct TDecayAudiogram
    {
        public TMeasCond MeasCond;
        public TDecayPoint[] Curve;

        internal TDecayAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TDecayPoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Freq1 = br.ReadInt16();
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Freq2 = br.ReadInt16();
                Curve[i].Intensity2 = br.ReadInt16();
                Curve[i].StartTimeSec = br.ReadInt16();
                Curve[i].EndTimeSec = br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Four shorts, 8 bytes, shared by all four speech curve types.
    /// </summary>
    struct TSpeechPoint
    {
        public short Intensity1;   /* Intensity of channel 1 in DecibelSPL (first dB remaining fractional bits) */
        public short Intensity2; /* Intensity of channel 2 in DecibelSPL (first dB remaining fractional bits) */
        public short ScorePct;
        public short Words;

        /* the fields ScorePct and Status are unsigned 8-bit, but the smallest type we can send across the network is a short (16 bits) */

        internal TSpeechPoint(BinaryReader br)
        {
            Intensity1 = br.ReadInt16();
            Intensity2 = br.ReadInt16();
            ScorePct = br.ReadInt16();
            Words = br.ReadInt16();
        }
    }

    /// <summary>
    /// Header, then MaxPoints 8-byte speech points; for example, MaxPoints 2 consumes 16 + 16 = 32
    /// bytes.
    /// </summary>
    struct TSpeechDLAudiogram
    {
        public TMeasCond MeasCond;
        public TSpeechPoint[] Curve;

        internal TSpeechDLAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TSpeechPoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Intensity2 = br.ReadInt16();
                Curve[i].ScorePct = br.ReadInt16();
                Curve[i].Words = br.ReadInt16();
            }
        }
    }

    /// <summary>
    /// Same 8-byte-per-point layout as TSpeechDLAudiogram.
    /// </summary>
    struct TSpeechSRTAudiogram
    {
        public TMeasCond MeasCond;
        public TSpeechPoint[] Curve;

        internal TSpeechSRTAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TSpeechPoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Intensity2 = br.ReadInt16();
                Curve[i].ScorePct = br.ReadInt16();
                Curve[i].Words = br.ReadInt16();

                //Curve[i].Intensity1 ==> SpeechIntensity
                //Curve[i].Intensity2 ==> MaskerIntensity
                //Curve[i].ScorePct ==> SRT
            }
        }
    }

    /// <summary>
    /// Same header-plus-speech-point layout as the other speech curves.
    /// </summary>
    struct TSpeechMCLAudiogram
    {
        public TMeasCond MeasCond;
        public TSpeechPoint[] Curve;

        internal TSpeechMCLAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TSpeechPoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Intensity2 = br.ReadInt16();
                Curve[i].ScorePct = br.ReadInt16();
                Curve[i].Words = br.ReadInt16();

                //Curve[i].Intensity1 ==> MCL
            }
        }
    }
 
    /// <summary>
    /// Same layout; its ten instances form the last block group read from a session.
    /// </summary>
    struct TSpeechUCLAudiogram
    {
        public TMeasCond MeasCond;
        public TSpeechPoint[] Curve;

        internal TSpeechUCLAudiogram(BinaryReader br)
        {
            MeasCond.TimeStamp = br.ReadInt32();
            MeasCond.CurrentPointCount = br.ReadInt16();
            MeasCond.MaxPoints = br.ReadInt16();
            MeasCond.CurrentCurve = br.ReadInt16();
            MeasCond.ToneStatus.EarPhone = (TEarPhone)br.ReadInt16();
            MeasCond.ToneStatus.PresentationLevel = br.ReadInt16();
            MeasCond.ToneStatus.AulaGain = br.ReadInt16();

            Curve = new TSpeechPoint[MeasCond.MaxPoints];
            for (int i = 0; i < MeasCond.MaxPoints; i++)
            {
                Curve[i].Intensity1 = br.ReadInt16();
                Curve[i].Intensity2 = br.ReadInt16();
                Curve[i].ScorePct = br.ReadInt16();
                Curve[i].Words = br.ReadInt16();

                //Curve[i].Intensity1 ==> UCL
            }
        }
    }

    /// <summary>
    /// One complete session: thirteen arrays of ten curves each, so 130 curves read back to back.
    /// </summary>
    struct TAudioSession100
    {
        public TToneTHRAudiogram[] ToneTHRAudiogram;
        public TToneMCLAudiogram[] ToneMCLAudiogram;
        public TToneUCLAudiogram[] ToneUCLAudiogram;
        public TABLBAudiogram[] ABLBAudiogram;
        public TStengerAudiogram[] StengerAudiogram;
        public TDLIAudiogram[] DLIAudiogram;
        public TDLFAudiogram[] DLFAudiogram;
        public TSiSiAudiogram[] SiSiAudiogram;
        public TDecayAudiogram[] DecayAudiogram;
        public TSpeechDLAudiogram[] SpeechDLAudiogram;
        public TSpeechSRTAudiogram[] SpeechSRTAudiogram;
        public TSpeechMCLAudiogram[] SpeechMCLAudiogram;
        public TSpeechUCLAudiogram[] SpeechUCLAudiogram;

        /// <summary>
        /// The order of the groups below is the wire order. Because each curve's size depends on
        /// its own MaxPoints, moving one group shifts every read after it. Any read failure
        /// propagates to ParseData's caller.
        /// </summary>
        internal TAudioSession100(BinaryReader br)
        {
            ToneTHRAudiogram = new TToneTHRAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                ToneTHRAudiogram[i] = new TToneTHRAudiogram(br);
            }

            ToneMCLAudiogram = new TToneMCLAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                ToneMCLAudiogram[i] = new TToneMCLAudiogram(br);
            }

            ToneUCLAudiogram = new TToneUCLAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                ToneUCLAudiogram[i] = new TToneUCLAudiogram(br);
            }

            // ABLB blocks are a fixed 796 bytes each regardless of their header, unlike the groups
            // around them.
            ABLBAudiogram = new TABLBAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                ABLBAudiogram[i] = new TABLBAudiogram(br);
            }

            StengerAudiogram = new TStengerAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                StengerAudiogram[i] = new TStengerAudiogram(br);
            }

            DLIAudiogram = new TDLIAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                DLIAudiogram[i] = new TDLIAudiogram(br);
            }

            DLFAudiogram = new TDLFAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                DLFAudiogram[i] = new TDLFAudiogram(br);
            }

            SiSiAudiogram = new TSiSiAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                SiSiAudiogram[i] = new TSiSiAudiogram(br);
            }

            DecayAudiogram = new TDecayAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                DecayAudiogram[i] = new TDecayAudiogram(br);
            }

            SpeechDLAudiogram = new TSpeechDLAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                SpeechDLAudiogram[i] = new TSpeechDLAudiogram(br);
            }

            SpeechSRTAudiogram = new TSpeechSRTAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                SpeechSRTAudiogram[i] = new TSpeechSRTAudiogram(br);
            }

            SpeechMCLAudiogram = new TSpeechMCLAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                SpeechMCLAudiogram[i] = new TSpeechMCLAudiogram(br);
            }

            SpeechUCLAudiogram = new TSpeechUCLAudiogram[10];
            for (int i = 0; i < 10; i++)
            {
                SpeechUCLAudiogram[i] = new TSpeechUCLAudiogram(br);
            }   
        }

    }


    /// <summary>
    /// Entry point that turns a compressed byte array into a TAudioSession100.
    /// </summary>
    class ParseAudiogramActionData100
    {
        /// <summary>
        /// Inflates the whole input first, then parses from the start of the inflated bytes.
        /// Invalid compressed data throws from CopyTo, and a null array throws from the
        /// MemoryStream constructor; neither is caught here.
        /// </summary>
        public static TAudioSession100 ParseData(byte[] _data)
        {
            // Growable buffer that receives the inflated bytes.
            MemoryStream unzipStream = new MemoryStream();
            MemoryStream zipStream = new MemoryStream(_data);
            using ZLibStream zlibstream = new ZLibStream(zipStream, CompressionMode.Decompress);
            // Copies in 32 KB chunks until the zlib stream ends.
            zlibstream.CopyTo(unzipStream, 32 * 1024);
            // CopyTo leaves the position at the end. Without this rewind, the length check below
            // fails and the reader would start at end of stream.
            unzipStream.Position = 0;
            using BinaryReader br = new BinaryReader(unzipStream);

            // The body returns on its first pass, so this acts as a single emptiness check:
            // non-empty data yields one parsed session, and empty data falls through to the
            // default struct with null arrays.
            while (unzipStream.Position < unzipStream.Length)
            {
                 // Any bytes after the 130 curves are left unread.
                 return new TAudioSession100(br);
            }

            // return an empty structure on failure.
            return new TAudioSession100();
        }
    }
}
