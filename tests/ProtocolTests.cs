using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Net.Data;
using Cloud.SalonFactory.Common.Net.Protocol;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Xunit;

namespace SalonFactory.Tests
{
	public class ProtocolTests
	{
		private static Telegram ReadBack(byte[] sent)
		{
			// Arrives in two pieces, as from a socket: the first stops inside the header.
			Telegram received = new Telegram();
			Assert.False(received.Add(sent, 100));
			byte[] rest = new byte[sent.Length - 100];
			Array.Copy(sent, 100, rest, 0, rest.Length);
			Assert.True(received.Add(rest, rest.Length));
			return received;
		}

		[Fact]
		public void TelegramWrittenAndReadBackKeepsHeaderAndData()
		{
			Telegram telegram = new Telegram();
			telegram.Kind = Telegram.KIND_AUTHENTICATION;
			telegram.ShopCode = "S000123";
			telegram.SessionId = "9223372036854775807";
			telegram.Data = "<Data>予約</Data>";

			Telegram received = ReadBack(telegram.GetSendData());

			Assert.Equal('A', received.Kind);
			Assert.Equal("S000123", received.ShopCode);
			Assert.Equal("9223372036854775807", received.SessionId);
			Assert.Equal("<Data>予約</Data>", received.Data);
		}

		[Fact]
		public void CompressedTelegramCarriesARequestWhole()
		{
			BinaryRequest request = new BinaryRequest(Request.RequestType.SELECT, 2);
			request.SqlID = "CUSTOMER_LIST";
			request.ParameterCollection.AddParameter("?ShopCode", "S000123");
			request.ParameterCollection.AddParameter("?Name", "山田");
			request.Offset = 20;
			request.Count = 10;

			Telegram telegram = new Telegram();
			telegram.Kind = Telegram.KIND_COMPRESS;
			telegram.DataBuffer = request.ToArray();
			BinaryRequest back = BinaryRequest.Create(ReadBack(telegram.GetSendData()).DataBuffer);

			Assert.Equal("S", back.Type);
			Assert.Equal("CUSTOMER_LIST", back.SqlID);
			Assert.Equal(20, back.Offset);
			Assert.Equal(10, back.Count);
			IDictionary<string, string> parameters = back.ParameterCollection.GetParamsDictionary();
			Assert.Equal("S000123", parameters["?ShopCode"]);
			Assert.Equal("山田", parameters["?Name"]);
		}

		[Fact]
		public void CompressedTelegramCarriesTextDataWhole()
		{
			Telegram telegram = new Telegram();
			telegram.Kind = Telegram.KIND_COMPRESS;
			telegram.Data = "<Data>予約</Data>";

			Assert.Equal("<Data>予約</Data>", telegram.Data);
			Assert.Equal("<Data>予約</Data>", ReadBack(telegram.GetSendData()).Data);
		}

		[Fact]
		public void TransactionRequestKeepsEverySqlInOrder()
		{
			BinaryRequest request = new BinaryRequest(Request.RequestType.TRANSACTION, 1);
			request.SqlID = "SLIP_INSERT";
			request.Result = 1;
			request.AddSql();
			request.SqlID = "POINT_UPDATE";

			BinaryRequest back = BinaryRequest.Create(request.ToArray());

			Assert.Equal("T", back.Type);
			Assert.Equal(new[] { "POINT_UPDATE", "SLIP_INSERT" }, Array.ConvertAll(back.Sqls, s => s.SqlID));
			Assert.Equal(1, back.Sqls[1].Result);
		}

		[Fact]
		public void BytesOfAnotherKindGiveNoRequest()
		{
			Assert.Null(BinaryRequest.Create(new BinaryResponse().ToArray()));
			Assert.Null(BinaryResponse.Create(new byte[] { 1, 2, 3 }));
		}

		[Fact]
		public void ResultBuiltFromRowsReadsBackThroughVirtualDataReader()
		{
			VirtualDataReader customers = new VirtualDataReader(new List<string[]> {
				new[] { "Code", "Name" }, new[] { "001", "山田 <花子>" }, new[] { "002", "O'Neil" } });
			VirtualDataReader total = new VirtualDataReader(new List<string[]> { new[] { "Count" }, new[] { "2" } });
			BinaryResponse response = new BinaryResponse();
			response.Data = new Result(customers, total).ToXml();

			string data = BinaryResponse.Create(response.ToArray()).Data;
			VirtualDataReader reader = Result.GetReader(data);

			Assert.True(reader.Read());
			Assert.Equal("山田 <花子>", reader.GetString("Name"));
			Assert.True(reader.Read());
			Assert.Equal("O'Neil", reader["Name"]);
			Assert.False(reader.Read());
			IList<VirtualDataReader> readers = new Result(data).GetReaders();
			Assert.Equal(2, readers.Count);
			Assert.True(readers[1].Read());
			Assert.Equal("2", readers[1].GetString("Count"));
			Assert.Null(Result.GetReader(""));
		}

		[Fact]
		public void RoundKindRoundsEachWay()
		{
			Assert.Equal(3m, RoundKind.Round.ToRound(2.5));
			Assert.Equal(2m, RoundKind.Round.ToRound(2.49));
			Assert.Equal(3m, RoundKind.Up.ToRound(2.1));
			Assert.Equal(2m, RoundKind.Down.ToRound(2.9));
		}

		[Fact]
		public void YearWeekStartsOnTheChosenWeekday()
		{
			// 2025-01-01 is a Wednesday: its week has 4 days in January, so it is week 1 only when
			// 4 days are enough.
			YearWeek four = WeekUtil.GetYearWeek(new DateTime(2025, 1, 15), 1, WeekStartDayKind.Sunday, WeekStartKind.Four);
			Assert.Equal(new DateTime(2025, 1, 12), four.StartDate);
			Assert.Equal(3, four.WeekNumber);
			YearWeek seven = WeekUtil.GetYearWeek(new DateTime(2025, 1, 15), 1, WeekStartDayKind.Sunday, WeekStartKind.Seven);
			Assert.Equal(new DateTime(2025, 1, 12), seven.StartDate);
			Assert.Equal(2, seven.WeekNumber);
			// 2025-01-02 comes before that week 1 (2025-01-05): it is in the last week of 2024.
			YearWeek before = WeekUtil.GetYearWeek(new DateTime(2025, 1, 2), 1, WeekStartDayKind.Sunday, WeekStartKind.Seven);
			Assert.Equal(2024, before.Year);
			Assert.Equal(new DateTime(2024, 12, 29), before.StartDate);
		}

		[Fact]
		public void NewRowIDsTakenOneAfterAnotherDiffer()
		{
			HashSet<string> rowIDs = new HashSet<string>();
			for (int i = 0; i < 1000; i++)
			{
				Assert.True(rowIDs.Add(RowID.New));
			}
		}
	}
}

namespace SalonFactory.Tests
{
	public class QRCodeTests
	{
		[Xunit.Fact]
		public void AQRCodeDrawnByQRCodeUtilReadsBackToItsText()
		{
			using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(Cloud.SalonFactory.Common.Util.QRCodeUtil.GetQRCodeImage("http://127.0.0.1/shop/0000000001", 4)))
			{
				ZXing.Result result = new ZXing.BarcodeReader().Decode(image);
				Xunit.Assert.NotNull(result);
				Xunit.Assert.Equal("http://127.0.0.1/shop/0000000001", result.Text);
			}
		}
	}
}
