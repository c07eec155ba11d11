/*
 * Builds compressed audiogram sessions in memory and checks that ParseData reads them back.
 * Session writes all 130 audiograms in a fixed order, and each test asserts the fields the parser
 * should recover.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace Privevex.Noah.Modules.Tests
{
	public class AudiogramParserTests
	{
		// The shorts of one point of each of the thirteen audiogram kinds, in the session's order;
		// ABLB (index 3) has a fixed 30 entries of condition and point instead.
		private static readonly int[] PointShorts = { 3, 3, 3, 0, 3, 6, 6, 7, 6, 4, 4, 4, 4 };
		private const int ABLB = 3;

		/// <summary>
		/// A compressed v1.00 session: audiogram n (counted from 1 through the whole session) has
		/// time stamp n, and the points given for its kind and index.
		/// </summary>
		private static byte[] Session(Dictionary<int, short[][]> points)
		{
			// Left outside the using block because ToArray still works after the zlib stream has
			// closed it, and closing the zlib stream is what flushes the compressed bytes.
			MemoryStream compressed = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(compressed, CompressionMode.Compress))
			using (BinaryWriter writer = new BinaryWriter(zlib))
			{
				int timeStamp = 0;
				for (int kind = 0; kind < PointShorts.Length; kind++)
				{
					for (int index = 0; index < 10; index++)
					{
						short[][] curve;
						// The key is kind * 10 + index; for example 103 is kind 10, index 3, and
						// 129 is kind 12, index 9, the last audiogram. A missing key gives an
						// audiogram with no points.
						points.TryGetValue(kind * 10 + index, out curve);
						curve = curve ?? new short[0][];
						// Pre-increment starts the stamps at 1, so 13 kinds of 10 audiograms end
						// at 130.
						writer.Write(++timeStamp);
						// The second short is the point count, which the parser reports as
						// MaxPoints.
						foreach (short value in new short[] { 0, (short)curve.Length, 0, 0, 0, 0 })
							writer.Write(value);
						if (kind == ABLB)
							writer.Write(new byte[30 * 26]);
						foreach (short[] point in curve)
						{
							// Catches a test dictionary whose point has the wrong number of shorts
							// for its kind.
							Assert.Equal(PointShorts[kind], point.Length);
							foreach (short value in point)
								writer.Write(value);
						}
					}
				}
			}
			return compressed.ToArray();
		}

		[Fact]
		public void ParseData_ReadsAWholeSession()
		{
			byte[] data = Session(new Dictionary<int, short[][]>
			{
				{ 0, new[] { new short[] { 500, 30, 1 }, new short[] { 1000, 45, 0 } } },
				{ 103, new[] { new short[] { 65, 40, 50, 20 }, new short[] { 70, 45, 90, 25 } } },
				{ 129, new[] { new short[] { 95, 0, 0, 10 } } },
			});

			TAudioSession100 session = ParseAudiogramActionData100.ParseData(data);

			TToneTHRAudiogram threshold = session.ToneTHRAudiogram[0];
			Assert.Equal(1, threshold.MeasCond.TimeStamp);
			Assert.Equal(2, threshold.MeasCond.MaxPoints);
			Assert.Equal(new short[] { 1000, 45 }, new[] { threshold.Curve[1].Freq1, threshold.Curve[1].Intensity1 });
			// The test expects the third short of the first point, 1, to be read as a rejected
			// status.
			Assert.Equal(TPointStatus.psRejected, threshold.Curve[0].Status);

			TSpeechPoint srt = session.SpeechSRTAudiogram[3].Curve[1];
			Assert.Equal(new short[] { 70, 45, 90, 25 }, new[] { srt.Intensity1, srt.Intensity2, srt.ScorePct, srt.Words });

			TSpeechUCLAudiogram last = session.SpeechUCLAudiogram[9];
			Assert.Equal(130, last.MeasCond.TimeStamp);
			Assert.Equal(new short[] { 95, 10 }, new[] { last.Curve[0].Intensity1, last.Curve[0].Words });
		}

		[Fact]
		public void ParseData_EmptyInput_GivesTheEmptyStructure()
		{
			TAudioSession100 session = ParseAudiogramActionData100.ParseData(new byte[0]);

			// No bytes means no audiogram arrays are created, so they stay null.
			Assert.Null(session.ToneTHRAudiogram);
			Assert.Null(session.SpeechUCLAudiogram);
		}
	}
}
