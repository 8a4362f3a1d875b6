/*
 * Tests the NI-488 GPIB interface element by itself, with no store involved: its defaults, how
 * setting BoardNumber fills the base class's two board numbers, how IsIdentical differs from
 * IsEquivalent, how MakeCopy and MergeElement carry values over, and the text DumpString writes.
 * Each test builds its own elements with new, so the tests share no state.
 */
using Agilent.TMFramework.Connectivity;
using Xunit;

namespace GpibAgent.Tests
{
	public class ElementTests
	{
		[Fact]
		public void KeepsTheBoardNumberInStepAndItsDefaults()
		{
			IocInterfaceGpibNi488 element = new IocInterfaceGpibNi488();
			Assert.Equal(-1, element.Agilent488BoardNumber);
			Assert.Equal(930, element.DeviceCapacity);
			Assert.True(element.DeviceDiscoveryEnabled);
			Assert.Equal(VisaInterfaceType.GPIB, element.VisaInterfaceType);
			Assert.Equal(5000, element.IopenTimeout);
			Assert.Equal(5000, element.IrqLoopDelay);
			Assert.Equal(10, element.IcloseDelay);
			Assert.Equal(10, IocInterfaceGpibNi488.IcloseDelay_Default);
			Assert.False(element.IsWarningClearable());

			// Both base-class board numbers start at -1, and setting BoardNumber is expected to
			// update both of them.
			element.BoardNumber = 3;
			Assert.Equal(3, element.MainBoardNumber);
			Assert.Equal(3, element.Agilent488BoardNumber);
		}

		[Fact]
		public void ComparesElements()
		{
			IocInterfaceGpibNi488 element = new IocInterfaceGpibNi488();
			element.BoardNumber = 1;
			element.SiclInterfaceId = "gpib1";
			IocInterfaceGpibNi488 other = (IocInterfaceGpibNi488)element.MakeCopy();
			Assert.True(element.IsIdentical(other));

			// These two changes break identity but leave the elements equivalent; only the board
			// number change further down makes them not equivalent.
			other.IcloseDelay = 20;
			other.SiclInterfaceId = "hpib1";
			Assert.False(element.IsIdentical(other));
			Assert.True(element.IsEquivalent(other));

			other.BoardNumber = 2;
			Assert.False(element.IsEquivalent(other));
		}

		[Fact]
		public void CopiesAndMergesElements()
		{
			IocInterfaceGpibNi488 element = new IocInterfaceGpibNi488();
			element.BoardNumber = 2;
			element.IopenTimeout = 100;
			element.StartWithRenTrue = true;
			IocInterfaceGpibNi488 copy = (IocInterfaceGpibNi488)element.MakeCopy();
			Assert.NotSame(element, copy);
			Assert.Equal(2, copy.BoardNumber);
			Assert.Equal(100, copy.IopenTimeout);
			Assert.True(copy.StartWithRenTrue);

			// A value still at its initial value counts as unset, even when set explicitly.
			IocInterfaceGpibNi488 target = new IocInterfaceGpibNi488();
			// Traced example: 5000 equals the default IopenTimeout, so the merge takes the
			// source's 100, while 7 differs from the default IrqLoopDelay of 5000 and is kept.
			target.IopenTimeout = 5000;
			target.IrqLoopDelay = 7;
			target.MergeElement(element);
			Assert.Equal(100, target.IopenTimeout);
			Assert.Equal(7, target.IrqLoopDelay);
			Assert.Equal(2, target.BoardNumber);
			Assert.True(target.StartWithRenTrue);

			// A board set to 0 is taken as unset too, and the merged number reaches the base's copies.
			IocInterfaceGpibNi488 board0 = new IocInterfaceGpibNi488();
			board0.BoardNumber = 0;
			board0.MergeElement(element);
			Assert.Equal(2, board0.BoardNumber);
			Assert.Equal(2, board0.MainBoardNumber);
			Assert.Equal(2, board0.Agilent488BoardNumber);
		}

		[Fact]
		public void DumpsAnElement()
		{
			IocInterfaceGpibNi488 element = new IocInterfaceGpibNi488();
			element.BusAddress = 4;
			string dump = element.DumpString();
			Assert.Contains("BusAddress = 4", dump);
			// The dump expects a line with the class name followed by lines indented three spaces
			// in the form "Name = value", and IcloseDelay's label has two spaces before the "=".
			Assert.Contains("\nIocInterfaceGpibNi488\n   StartWithRenTrue = False\n   IopenTimeout = 5000\n   IrqLoopDelay = 5000\n   IcloseDelay  = 10", dump);
		}
	}
}
