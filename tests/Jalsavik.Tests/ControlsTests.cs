using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Xunit;

namespace Jalsavik.Tests
{
	/// <summary>
	/// ControlSizeGrip (003): a drag resizes ControlToSize, limited by OtherControl's minimum
	/// size; a share set through RelativeControlSizeFactor is applied to the space both share.
	/// </summary>
	public class ControlsTests
	{
		private class DraggedGrip : ControlSizeGrip
		{
			public void Drag(int dy)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
				OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 2, 2 + dy, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 2, 2 + dy, 0));
			}
		}

		[Fact]
		public void ControlSizeGrip_DragStopsAtOtherControlMinimum_FactorSharesSpace()
		{
			using (var host = new Panel { Size = new Size(200, 300) })
			{
				var top = new Panel { Dock = DockStyle.Top, Height = 100 };
				var fill = new Panel { Dock = DockStyle.Fill, MinimumSize = new Size(0, 50) };
				var grip = new DraggedGrip { Dock = DockStyle.Top, Height = 7, ControlToSize = top, OtherControl = fill,
					SizeType = ControlSizeGrip.SizeTypeEnum.Relative };
				host.Controls.Add(fill);
				host.Controls.Add(grip);
				host.Controls.Add(top);

				grip.Drag(40);
				Assert.Equal(140, top.Height);

				// 300 - 7 = 293 px shared; fill keeps its minimum of 50.
				grip.Drag(500);
				Assert.Equal(243, top.Height);
				Assert.Equal(50, fill.Height);

				grip.RelativeControlSizeFactor = 0.5;
				Assert.Equal(146, top.Height);
			}
		}
	}
}
