using System.Collections.Generic;
using System.Windows.Forms;

namespace RalleRo
{
	public class AutoSizeFormClass
	{
		public struct controlRect
		{
			public int Left;

			public int Top;

			public int Width;

			public int Height;
		}

		public List<controlRect> oldCtrl = new List<controlRect>();

		// Each recorded control's slot in oldCtrl, so that a control added later is passed over.
		private Dictionary<Control, int> ctrlSlot = new Dictionary<Control, int>();

		private int ctrlNo;

		/// <summary>
		/// Slot 0 holds the form's own rectangle; children follow in depth-first order, and
		/// ResizeChildren finds each control's slot by the control itself.
		/// </summary>
		public void controllInitializeSize(Control mForm)
		{
			controlRect item = new controlRect
			{
				Left = mForm.Left,
				Top = mForm.Top,
				Width = mForm.Width,
				Height = mForm.Height
			};
			oldCtrl.Add(item);
			AddChildRects(mForm);
		}

		private void AddChildRects(Control container)
		{
			foreach (Control control in container.Controls)
			{
				controlRect item = new controlRect
				{
					Left = control.Left,
					Top = control.Top,
					Width = control.Width,
					Height = control.Height
				};
				if (!ctrlSlot.ContainsKey(control))
					ctrlSlot.Add(control, oldCtrl.Count);
				oldCtrl.Add(item);
				if (control.Controls.Count > 0)
				{
					AddChildRects(control);
				}
			}
		}

		public void controlAutoSize(Control mForm)
		{
			// Only the first call records sizes, using the form's size at that moment as the base,
			// as the children are recorded as laid out then; later calls reuse those entries.
			if (ctrlNo == 0)
			{
				controlRect item = new controlRect
				{
					Left = 0,
					Top = 0,
					Width = mForm.Width,
					Height = mForm.Height
				};
				oldCtrl.Add(item);
				AddChildRects(mForm);
			}
			// Example: width 800 against a stored 400 gives a factor of 2.
			float newx = (float)mForm.Width / (float)oldCtrl[0].Width;
			float newy = (float)mForm.Height / (float)oldCtrl[0].Height;
			// Any value but 0 marks the sizes as recorded; ResizeChildren takes each control's slot.
			ctrlNo = 1;
			ResizeChildren(mForm, newx, newy);
		}

		private void ResizeChildren(Control container, float scaleX, float scaleY)
		{
			foreach (Control control in container.Controls)
			{
				// A control added after recording has no slot and keeps its size.
				int slot;
				if (!ctrlSlot.TryGetValue(control, out slot))
				{
					continue;
				}
				ctrlNo = slot;
				int left = oldCtrl[ctrlNo].Left;
				int top = oldCtrl[ctrlNo].Top;
				int width = oldCtrl[ctrlNo].Width;
				int height = oldCtrl[ctrlNo].Height;
				control.Left = (int)(left * scaleX);
				control.Top = (int)(top * scaleY);
				control.Width = (int)(width * scaleX);
				control.Height = (int)(height * scaleY);
				ctrlNo++;
				if (control.Controls.Count > 0)
				{
					ResizeChildren(control, scaleX, scaleY);
				}
				if (container is DataGridView)
				{
					DataGridView dataGridView = container as DataGridView;
					Cursor.Current = Cursors.WaitCursor;
					if (container.Size.Width > 0)
					{
						dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
					}
					Cursor.Current = Cursors.Default;
				}
			}
		}
	}
}
