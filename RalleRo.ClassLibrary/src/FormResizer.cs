using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Scales child controls by the ratio of the owner form's current size to its size captured at
/// construction.
/// </summary>
internal sealed class FormResizer
{
	private float originalWidth;

	private float originalHeight;

	private float scaleX;

	private float scaleY;

	private Form form;

	public FormResizer(Form owner)
	{
		form = owner;
		originalWidth = form.Width;
		originalHeight = form.Height;
	}

	public void SaveControlSizes(Control container)
	{
		foreach (Control control in container.Controls)
		{
			// Packs width, height, left, top and font size into Tag; ScaleControls splits it on
			// ':' and reads the five parts in this order, overwriting any earlier Tag.
			control.Tag = control.Width.ToString() + StringTable.Lookup(-1593540215) + control.Height.ToString() + StringTable.Lookup(-1593540215) + control.Left.ToString() + StringTable.Lookup(-1593540215) + control.Top.ToString() + StringTable.Lookup(-1593540215) + control.Font.Size.ToString();
			if (control.Controls.Count > 0)
			{
				SaveControlSizes(control);
			}
		}
	}

	public void ScaleControls(Control container)
	{
		// Every nested level is scaled by the form's resize, as its saved sizes are the unscaled ones.
		scaleX = form.Width / originalWidth;
		scaleY = form.Height / originalHeight;
		foreach (Control control in container.Controls)
		{
			string[] parts = control.Tag.ToString().Split(':');
			float value = Convert.ToSingle(parts[0]) * scaleX;
			control.Width = (int)value;
			value = Convert.ToSingle(parts[1]) * scaleY;
			control.Height = (int)value;
			value = Convert.ToSingle(parts[2]) * scaleX;
			control.Left = (int)value;
			value = Convert.ToSingle(parts[3]) * scaleY;
			control.Top = (int)value;
			float fontSize = Convert.ToSingle(parts[4]) * scaleY;
			// Font scales with height only, so stretching wider keeps text the same size.
			control.Font = new Font(control.Font.Name, fontSize, control.Font.Style, control.Font.Unit);
			if (control.Controls.Count > 0)
			{
				ScaleControls(control);
			}
		}
	}
}
