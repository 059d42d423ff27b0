using AxOposPOSPrinter_1_11_Lib;
using OposPOSPrinter_1_11_Lib;
using Xunit;

namespace SalonFactory.Tests
{
	public class OposTests
	{
		[Fact]
		public void DirectIOEventFromTheSinkReachesTheHandlerAndItsAnswerGoesBack()
		{
			var printer = new AxOPOSPOSPrinter();
			object sender = null;
			// The handler's changes reach the caller only through the ref arguments: data 5 plus
			// event number 3 gives 8, and "ok" becomes "ok!".
			printer.DirectIOEvent += (s, e) => { sender = s; e.pData = e.pData + e.eventNumber; e.pString = e.pString + "!"; };
			int data = 5;
			string text = "ok";

			((_IOPOSPOSPrinterEvents)printer.EventSink).DirectIOEvent(3, ref data, ref text);

			Assert.Same(printer, sender);
			Assert.Equal(8, data);
			Assert.Equal("ok!", text);
		}
	}
}
